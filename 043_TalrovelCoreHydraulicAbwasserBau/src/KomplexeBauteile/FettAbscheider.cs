/*
 * Models a grease separator as a serial network part built from two fixed two-port internal
 * segments, one carrying grease and one carrying wastewater, each with an outer-flange port and an
 * inner-flange port. The constructor builds both segments and registers them as the built-in
 * parts. Setting a product later copies its inlet and outlet geometry onto Anschluss1 and
 * Anschluss2.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile
{
    [Serializable]
	[BauteilRegistration]
    [ComponentKind(componentTrade.Sanitär, componentKind.FettabscheiderHerstellerspezifisch)]
    public class FettAbscheider : Talrovel.Core.PipeNetwork.Model.Bauteile.ReihenBauteil, IBauteilMitProdukt, IMaterialListenBauteil
	{
        public override string[] TypNamen => new string[1] { "Fettabscheider" };

        public PipeNetwork.Model.Bauteile.BauteilMitZweiAnschlüssen FettLeitungsSegment { get; }

        public PipeNetwork.Model.Bauteile.BauteilMitZweiAnschlüssen SchmutzwasserSegment { get; }

        /// <summary>
        /// Casts the base feature set, so reading throws InvalidCastException if something other
        /// than a FettAbscheiderMerkmale was stored through the base property.
        /// </summary>
        public new FettAbscheiderMerkmale Merkmale
        {
            get => (FettAbscheiderMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public FettAbscheider()
        {
            Merkmale = new FettAbscheiderMerkmale();
            FettLeitungsSegment = new PipeNetwork.Model.Bauteile.BauteilMitZweiAnschlüssen(new PipeNetwork.Model.Bauteile.AnschlussCollection(new PipeNetwork.Model.Bauteile.Anschluss[2]
            {
                new AbwasserAnschluss
                {
                    Medium = Common.Domaintypes.Hydraulik.Medium.Fett,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Außenflansch,
                    Name = "1"
                },
                new AbwasserAnschluss
                {
                    Medium = Common.Domaintypes.Hydraulik.Medium.Fett,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Innenflansch,
                    Name = "ft.in.int"
                }
            }));
            // The wastewater side mirrors the grease side with medium Schmutzwasser, but here "2"
            // is the inner-flange port and "sw.out.int" is the outer one.
            SchmutzwasserSegment = new PipeNetwork.Model.Bauteile.BauteilMitZweiAnschlüssen(new PipeNetwork.Model.Bauteile.AnschlussCollection(new PipeNetwork.Model.Bauteile.Anschluss[2]
            {
                new AbwasserAnschluss
                {
                    Medium = Common.Domaintypes.Hydraulik.Medium.Schmutzwasser,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Außenflansch,
                    Name = "sw.out.int"
                },
                new AbwasserAnschluss
                {
                    Medium = Common.Domaintypes.Hydraulik.Medium.Schmutzwasser,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Innenflansch,
                    Name = "2"
                }
            }));
            // Both segments must already be built here, because the array captures the references
            // held in the two properties; any earlier they would be null.
            Einbauteile = new PipeNetwork.Model.Bauteile.BauteilMitZweiAnschlüssen[2] { FettLeitungsSegment, SchmutzwasserSegment };
        }

        /// <summary>
        /// A direct cast, so a null base product gives null and a stored product that doesn't
        /// implement IFettAbscheider throws InvalidCastException.
        /// </summary>
        public new Talrovel.Material.TechnicalData.Abscheideranlagen.IFettAbscheider Produkt => (Talrovel.Material.TechnicalData.Abscheideranlagen.IFettAbscheider)base.Produkt;

        public override void SetProdukt(Talrovel.Material.TechnicalData.IProdukt produkt)
        {
            // The base call has to run first because Produkt reads the value it stores; with a
            // null product the ?. leaves both port geometries null.
            base.SetProdukt(produkt);
            Anschluss1.GeometrieDaten = Produkt?.Zulauf;
            Anschluss2.GeometrieDaten = Produkt?.Ablauf;
        }
    }
}
