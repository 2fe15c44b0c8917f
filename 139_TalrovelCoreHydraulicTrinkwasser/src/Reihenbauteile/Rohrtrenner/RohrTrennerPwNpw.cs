/*
 * Models a pipe separator as one inline component that holds two internal segments, a PW segment
 * and an NPW segment, each with two connected connections. The outer component owns the single
 * product and the shared Merkmale. Both segments read their product from it, and the PW segment
 * also reads and writes its Merkmale there and forwards product assignment to it. When a product
 * is assigned, the outer component copies the product's two connection geometries onto its own
 * connections. Each segment describes itself as the parent's display name plus its medium.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Rohrtrenner
{
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hygiene, componentKind.Apparat)]
    [Serializable]
    public class RohrTrennerPwNpw : ReihenBauteil, IBauteilMitZuDimensionierendemProdukt
    {
        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Apparat
        };
        public override string BauteilKürzel => "AP";
        public new RohrTrennerPwNpwMerkmale Merkmale
        {
            get => (RohrTrennerPwNpwMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }
        public RohrTrennerSegmentPw SegmentPw { get; }
        public RohrTrennerSegmentNpw SegmentNpw { get; }

        /// <summary>
        /// The segments are built first and listed PW before NPW in Einbauteile. Their constructors
        /// only store the back reference, so assigning Merkmale afterwards is enough for the PW
        /// segment, which reads Merkmale from here.
        /// </summary>
        public RohrTrennerPwNpw()
        {
            SegmentPw = new RohrTrennerSegmentPw(this);
            SegmentNpw = new RohrTrennerSegmentNpw(this);
            Merkmale = new RohrTrennerPwNpwMerkmale();
            Einbauteile = new BauteilMitZweiAnschlüssen[]
            {
                SegmentPw, 
                SegmentNpw 
            };
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when the assigned product is not an
        /// IApparat; a null product stays null.
        /// </summary>
        public new IApparat Produkt => (IApparat)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // The conditional cast yields null when the product is null or has no two-connection
            // geometry, so the geometry from a previous product is cleared rather than kept.
            Anschluss1.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss1;
            Anschluss2.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss2;
        }
    }
    
    [Serializable]
    public class RohrTrennerPwNpwMerkmale : ApparatMerkmale
    {
    }

    [Serializable]
    public class RohrTrennerSegmentNpw : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public RohrTrennerPwNpw RohrTrennerPwNpw { get; }

        public RohrTrennerSegmentNpw(RohrTrennerPwNpw rohrTrennerPwNpw)
        {
            RohrTrennerPwNpw = rohrTrennerPwNpw;
            // This mirrors the PW segment: the internal "NPW-int" side is typed as consumption and
            // the external "NPW" side as distribution.
            Anschlüsse = new Hydraulic.Anschlüsse.ZweiVerbundeneAnschlüsse<Hydraulic.Anschlüsse.HydraulikAnschluss>(
                new Bauteile.Anschlüsse.TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Verbrauch,
                Medium = Medium.NPW,
                Name = "NPW-int"
            }, new Bauteile.Anschlüsse.TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Verteilung,
                Medium = Medium.NPW,
                Name = "NPW"
            });
        }

        public IApparat Produkt => RohrTrennerPwNpw.Produkt;

        /// <summary>
        /// The flow direction argument is not used. Both connections carry Medium.NPW, so the text
        /// always ends with the NPW medium whichever connection Anschluss1 is.
        /// </summary>
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{ParentBauteil.DisplayName} ({Anschluss1.Medium})";
        }
    }

    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.RohrtrennerSpezifisch)]
    [Serializable]
    public class RohrTrennerSegmentPw : RohrTrenner, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        public RohrTrennerPwNpw RohrTrennerPwNpw { get; }

        /// <summary>
        /// The value lives on the parent, so the segment and the parent share one Merkmale
        /// instance; assigning here replaces the parent's.
        /// </summary>
        public new RohrTrennerPwNpwMerkmale Merkmale
        {
            get => RohrTrennerPwNpw.Merkmale;
            set => RohrTrennerPwNpw.Merkmale = value;
        }

        public RohrTrennerSegmentPw(RohrTrennerPwNpw rohrTrennerPwNpw)
        {
            RohrTrennerPwNpw = rohrTrennerPwNpw;
            // The external "PW" side is typed as consumption and the internal "PW-int" side as
            // distribution.
            Anschlüsse = new Hydraulic.Anschlüsse.ZweiVerbundeneAnschlüsse<Hydraulic.Anschlüsse.HydraulikAnschluss>(
                new Bauteile.Anschlüsse.TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Verbrauch,
                Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.PW,
                Name = "PW"
            }, new Bauteile.Anschlüsse.TrinkwasserAnschluss
            {
                Anschlusstyp = Anschlusstyp.Verteilung,
                Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.PW,
                Name = "PW-int"
            });
        }

        /// <summary>
        /// This forwards instead of calling base.SetProdukt, so the product is stored only on the
        /// parent and the parent's connection geometry update runs.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            RohrTrennerPwNpw.SetProdukt(produkt);
        }

        public override IApparat Produkt => RohrTrennerPwNpw.Produkt;

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            return $"{ParentBauteil.DisplayName} ({Anschluss1.Medium})";
        }
    }
}
