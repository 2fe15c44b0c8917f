/*
 * Base for two-connection flow regulators. Flow limits, maximum differential pressure, valve
 * setting and effective pressure loss are all asked of the product for the current RegelDifferenz,
 * and fall back to zero or null when there is no product. SetProdukt copies the product's
 * connection geometry to both connections, and the Medium setter writes to both connections.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;

[Serializable]
public abstract class VolumenstromReglerBase : BauteilMitZweiAnschlüssen<RegulierVentilMerkmale>, IBauteilMitZuDimensionierendemProdukt, IBauteilMitRegelDifferenz
{
    public new IVolumenstromReglerBase Produkt => (IVolumenstromReglerBase)base.Produkt;

    /// <summary>
    /// Uses an as-cast, so connections of another type read back as null.
    /// </summary>
    public new virtual ZweiVerbundeneAnschlüsse<HydraulikAnschluss> Anschlüsse { get => base.Anschlüsse as ZweiVerbundeneAnschlüsse<HydraulikAnschluss>; set => base.Anschlüsse = value; }

    private Medium _medium;

    [ReadOnly(true)]
    public Medium Medium
    {
        get => _medium;
        set
        {
            // The chained assignment keeps both connections and the backing field on one medium;
            // the getter returns only the field.
            Anschluss1.Medium = Anschluss2.Medium = _medium = value;
        }
    }

    public KvWert? KvSollWert { get; set; }
    public DruckVerlust? IstDruckVerlust { get; set; }
    public Volumenstrom? IstVolumenstrom { get; set; }

    public Volumenstrom MinimalerVolumenstrom => Produkt?.GetMinimalerVolumenstrom(RegelDifferenz) ?? Volumenstrom.Zero;
    public Volumenstrom MaximalerVolumenstrom => Produkt?.GetMaximalerVolumenstrom(RegelDifferenz) ?? Volumenstrom.Zero;
    public DruckVerlust? MaximalerDifferenzDruck => Produkt?.GetMaximalerDifferenzDruckÜberVentil(RegelDifferenz) ?? DruckVerlust.Zero;

    /// <summary>
    /// Null unless both an actual flow and a product exist; the setting is read from the flow
    /// characteristic for the current RegelDifferenz.
    /// </summary>
    public VentilEinstellung VentilEinstellung => IstVolumenstrom.HasValue && Produkt != null ? Produkt.GetVolumenstromKennlinie(RegelDifferenz).GetVentilEinstellung(IstVolumenstrom.Value) : null;

    public DruckVerlust GetWirkDruckVerlust(Volumenstrom volumenstrom) => Produkt?.GetWirkDruckVerlust(volumenstrom, RegelDifferenz) ?? DruckVerlust.Zero;



    public int? Nennweite => (Produkt as IArmaturMitNennweite)?.Nennweite;

    public double? RegelDifferenz { get; set; }

    public override void SetProdukt(IProdukt produkt)
    {
        base.SetProdukt(produkt);
        this.Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
        this.Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
    }

    /// <summary>
    /// Ignores both arguments and returns the stored actual pressure loss, or zero when none has
    /// been set.
    /// </summary>
    public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
    {
        return IstDruckVerlust ?? DruckVerlust.Zero;
    }

    /// <summary>
    /// Clears RegelDifferenz whatever argument is passed; the thermostatic variant overrides this
    /// to apply a value.
    /// </summary>
    public virtual void SetRegelDifferenz(double defaultRegelDifferenz)
    {
        RegelDifferenz = default;
    }
}
