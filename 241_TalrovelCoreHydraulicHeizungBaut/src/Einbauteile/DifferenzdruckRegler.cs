/*
 * Models a differential pressure regulator on top of StatischesHeizungsRegulierVentil, with its
 * product cast to IDifferenzDruckRegler. Two product curves drive the settings. KvWertKennlinie
 * turns the stored KvEinstellung into the VentilEinstellung, and DifferenzDruckKennlinie turns
 * HinterDruckDifferenzIst into a second setting. The Kv limits, the maximum and minimum
 * differential pressure and the Nennweite are read from the product and fall back to zero or null
 * when there is none. SetProdukt copies the product's connection geometry onto both connections
 * after the base assignment.
 */
using System.Diagnostics.CodeAnalysis;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
[BauteilRegistration]
[ComponentKind(componentTrade.DOMAIN_SWP_SK, componentKind.Differenzdruckregler)]
public class DifferenzdruckRegler : StatischesHeizungsRegulierVentil, ITeilstreckenStartendesBauteil, IVentilMitAutorität, IHydraulischUnabhängigerAbschnittBeginnendesStrangRegulierVentil
{
    /// <summary>
    /// This is a hard cast. A null base product gives null, and a product that is not an
    /// IDifferenzDruckRegler throws InvalidCastException.
    /// </summary>
    public new IDifferenzDruckRegler Produkt => (IDifferenzDruckRegler)base.Produkt;

    public override VentilEinstellung VentilEinstellung
    {
        get
        {
            // Returns null unless the product, its Kv curve and KvEinstellung all exist.
            if (Produkt?.KvWertKennlinie != null)
            {
                if (KvEinstellung.HasValue)
                {
                    return Produkt.KvWertKennlinie.GetVentilEinstellung(KvEinstellung.Value, true, false);
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Works like VentilEinstellung but looks up HinterDruckDifferenzIst on the differential
    /// pressure curve. It returns null when the product, the curve or the value is missing.
    /// </summary>
    public VentilEinstellung BerechneDifferenzdruckVentileinstellung()
    {
        if (Produkt?.DifferenzDruckKennlinie != null)
        {
            if (HinterDruckDifferenzIst.HasValue)
            {
                return Produkt.DifferenzDruckKennlinie.GetVentilEinstellung(HinterDruckDifferenzIst.Value, true, false);
            }
        }
        return null;
    }

    #region Material properties overrides
    /// <summary>
    /// Without a product both Kv limits are KvWert.Zero rather than null.
    /// </summary>
    public override KvWert KvMin => Produkt?.MinimalerKvWert ?? KvWert.Zero;
    public override KvWert KvMax => Produkt?.MaximalerKvWert ?? KvWert.Zero;
    /// <summary>
    /// These pressure values are plain settable state. Of them, only HinterDruckDifferenzIst is
    /// read in this class, together with KvEinstellung.
    /// </summary>
    public DruckVerlust? DifferenzDruckIstWert { get; set; }
    public DruckVerlust? DifferenzDruckSollWert { get; set; }
    public DruckVerlust? HinterDruckDifferenzSoll { get; set; }
    public DruckVerlust? HinterDruckDifferenzIst { get; set; }

    public KvWert? KvEinstellung { get; set; } 
    #endregion


    /// <summary>
    /// Without a product the result is null. A product with no MaximalerDruckVerlust but with a
    /// pressure curve gives the curve's MaximalerYWert. Otherwise MaximalerDruckVerlust is used, so
    /// the result is still null when neither is set.
    /// </summary>
    public override DruckVerlust? MaximalerDifferenzDruck => Produkt == null ? null : 
        Produkt.MaximalerDruckVerlust == null && Produkt.DifferenzDruckKennlinie != null ? 
            Produkt.DifferenzDruckKennlinie.MaximalerYWert : 
            Produkt.MaximalerDruckVerlust == null ? null : Produkt.MaximalerDruckVerlust.Value;
    public DruckVerlust? MinimalerDifferenzdruck => Produkt?.DifferenzDruckKennlinie?.MinimalerYWert;

    /// <summary>
    /// A null product gives null; a product that is not IArmaturMitNennweite throws on the cast.
    /// </summary>
    public override int? Nennweite => ((IArmaturMitNennweite) Produkt)?.Nennweite;

    public override void ClearArtikel()
    {
        base.ClearArtikel();
    }

    public override string[] TypNamen => new[] { Resources.BauteilTyp_Differenzdruckregler };

    /// <summary>
    /// Nothing in this class reads or sets PartnerSymbol.
    /// </summary>
    public AbsperrVentilTeilstreckentrennend PartnerSymbol { get; set; }

    /// <summary>
    /// Runs after base.SetProdukt because Produkt is read from the base. A null Produkt leaves both
    /// GeometrieDaten null.
    /// </summary>
    public override void SetProdukt(IProdukt produkt)
    {
        base.SetProdukt(produkt);
        Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
        Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
    }
    /// <summary>
    /// The explicit IRohrnetzBauteil implementation forwards both get and set to base.Merkmale.
    /// </summary>
    BauteilMerkmale IRohrnetzBauteil.Merkmale
    {
        [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
        get => base.Merkmale;
        [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
        set => base.Merkmale = value;
    }
}
