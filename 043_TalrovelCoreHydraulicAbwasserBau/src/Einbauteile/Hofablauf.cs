/*
 * Models a yard drain with one rainwater inflow connection whose geometry and minimum nominal size
 * come from the selected roof-drain product. The cover height and drainage-area label live in a
 * HofablaufMerkmale object, while the calculated outlet height is stored on the component itself
 * and also serves as the pipe invert height.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [BauteilRegistration]
    [Serializable]
    [ComponentKind(componentTrade.santInstallation,componentKind.verbraucher_Entwaesserung_horiz)]
    public class Hofablauf : Entwässerungsablauf, IBauteilHatDeckelHöhe, IHatEntwässerungsflächenbezeichnung,
    IEinbauteilHatBerechneteAusgangsHöhe, IEinbauteilHatRohrSohlenUndDeckelHöhe
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Hofablauf };
        public string Entwässerungsflächenbezeichnung
        {
            get => Merkmale.Entwässerungsflächenbezeichnung;
            set => Merkmale.Entwässerungsflächenbezeichnung = value;
        }

        public bool IstFreiflächenBauteil => true;

        public Hofablauf()
        {
            // Merkmale must be a HofablaufMerkmale, because the typed Merkmale getter casts to it
            // and would throw on any other features type.
            Merkmale = new HofablaufMerkmale();
            Anschlüsse = new AnschlussCollection(new AbwasserAnschluss(Anschlusstyp.EinlaufAnschluss)
                {Name = "1", Medium = Medium.Regenwasser});
            Anschlüsse.SetCanHaveAdapters(true);
        }

        public new HofablaufMerkmale Merkmale
        {
            get => (HofablaufMerkmale) base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// With no product set, the null chain falls back to 50; otherwise the product's minimum
        /// connection diameter in millimetres is converted, so a stored 75 yields 75.
        /// </summary>
        public override int MindestAnschlussNennweite => Convert.ToInt32(Produkt?.Anschluss.MinimalerVerbindungsdurchmesserInMillimeter ?? 50);

        public new IDachablauf Produkt => (IDachablauf) base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // If no product is set after the base call, the connection geometry becomes null.
            Anschluss1.GeometrieDaten = Produkt?.Anschluss;
        }

        public Länge? BerechneteAusgangsHöhe { get; set; }

        public Länge? Deckelhöhe
        {
            get => Merkmale.Deckelhöhe;
            set => Merkmale.Deckelhöhe = value;
        }

        /// <summary>
        /// A read-only alias that returns whatever was last assigned to BerechneteAusgangsHöhe, or
        /// null until it is set.
        /// </summary>
        public Länge? RohrSohlenHöhe => BerechneteAusgangsHöhe;
    }

    [Serializable]
    public class HofablaufMerkmale : EntwässerungsablaufMerkmale
    {
        public Länge? Deckelhöhe { get; set; }
    }
}
