/*
 * A flow divider built from five internal segments joined at two internal nodes. Water entering
 * through Eingang reaches node st1, then either goes through the DurchgangsSegment or leaves to
 * the ring through Abgang. Ring return through Zugang and the through flow meet at node st2 and
 * leave through Ausgang. Only the four outer segment ends are exposed as connections and looked up
 * by name. Their geometry comes from the ring fitting product set in SetProdukt. The through
 * segment, which carries the pressure loss, represents the whole component.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Wasserversorgung, componentKind.Strömungsteiler)]
    public class Strömungsteiler : KomplexesBauteil, IRingleitungBeginnendesBauteil,
        IBauteilMitNennweitenAbhängigerDruckverlustBerechnung, IIstRingSpülend,
        IIstDurchgangUnabhängigVonRingDimensionierbar
    {
        /// <summary>
        /// Suffix for the inner ends of segments and both through-segment ends, keeping their names
        /// apart from the four external connection names.
        /// </summary>
        protected const string InternalPostfix = "_int";
        protected const string EingangsAnschlussName = "Eingang";
        protected const string AusgangsAnschlussName = "Ausgang";
        protected const string AbgangsAnschlussName = "Abgang";
        protected const string ZugangsAnschlussName = "Zugang";
        protected const string Durchgang1AnschlussName = "Durchgang1" + InternalPostfix;
        protected const string Durchgang2AnschlussName = "Durchgang2" + InternalPostfix;
        public override Einbauteil Repräsentant { get { return DurchgangsSegment.Repräsentant; } }

        public Strömungsteiler()
        {
            // Eingang and Ausgang segments are mirror images: Eingang has its outer end at
            // Anschluss1, while Ausgang has its inner end at Anschluss1 and its outer end at
            // Anschluss2.
            EingangsSegment = new StrömungsteilerSegment(this, Anschlusstyp.T_Stück, Anschlusstyp.Streckstück) { Name = "EingangsSegment" };
            EingangsSegment.Anschluss1.Name = EingangsAnschlussName;
            EingangsSegment.Anschluss2.Name = "Eingang" + InternalPostfix;
            AusgangsSegment = new StrömungsteilerSegment(this, Anschlusstyp.T_Stück, Anschlusstyp.Streckstück) { Name = "AusgangsSegment" };
            AusgangsSegment.Anschluss1.Name = "Ausgang" + InternalPostfix;
            AusgangsSegment.Anschluss2.Name = AusgangsAnschlussName;
            AbgangsSegment = new StrömungsteilerSegment(this) { Name = "AbgangsSegment" };
            AbgangsSegment.Anschluss1.Name = "Abgang" + InternalPostfix;
            AbgangsSegment.Anschluss2.Name = AbgangsAnschlussName;
            ZugangsSegment = new StrömungsteilerSegment(this) { Name = "ZugangsSegment" };
            ZugangsSegment.Anschluss1.Name = "Zugang" + InternalPostfix;
            ZugangsSegment.Anschluss2.Name = ZugangsAnschlussName;
            DurchgangsSegment = new StrömungsteilerSegmentMitDruckVerlust(this, Anschlusstyp.T_Stück, Anschlusstyp.Streckstück) { Name = "DurchgangsSegment" };
            DurchgangsSegment.Anschluss1.Name = Durchgang1AnschlussName;
            DurchgangsSegment.Anschluss2.Name = Durchgang2AnschlussName;
            Merkmale = new StrömungsteilerMerkmale();

            // Segment names must be set before this point, because the outer ends are fetched by
            // name. The resulting order is Ausgang, Eingang, Zugang, Abgang, so positional users
            // see Ausgang first, while the Eingang to Zugang properties look up by name.
            Anschlüsse = new AnschlussCollection(new[]
            {
                AusgangsSegment.Anschlüsse[AusgangsAnschlussName], EingangsSegment.Anschlüsse[EingangsAnschlussName],
                ZugangsSegment.Anschlüsse[ZugangsAnschlussName], AbgangsSegment.Anschlüsse[AbgangsAnschlussName]
            });

            // st1 joins the inner Eingang end, the through-segment start and the inner Abgang end.
            // st2 joins the through-segment end, the inner Ausgang end and the inner Zugang end.
            InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode("st1",EingangsSegment.Anschluss2, DurchgangsSegment.Anschluss1, AbgangsSegment.Anschluss1),
                NetworkNode.CreateInternalNode("st2",DurchgangsSegment.Anschluss2, AusgangsSegment.Anschluss1, ZugangsSegment.Anschluss1)
            };

            // All five segments are listed, with the through segment fourth.
            Einbauteile = new Einbauteil[] { EingangsSegment, AbgangsSegment, ZugangsSegment, DurchgangsSegment, AusgangsSegment };
        }

        public StrömungsteilerSegment AusgangsSegment { get; }
        public StrömungsteilerSegment EingangsSegment { get; }
        public StrömungsteilerSegment AbgangsSegment { get; }
        public StrömungsteilerSegment ZugangsSegment { get; }
        public StrömungsteilerSegmentMitDruckVerlust DurchgangsSegment { get; }
        public Anschluss Eingang { get { return Anschlüsse[EingangsAnschlussName]; } }
        public Anschluss Ausgang { get { return Anschlüsse[AusgangsAnschlussName]; } }
        public Anschluss Abgang { get { return Anschlüsse[AbgangsAnschlussName]; } }
        public Anschluss Zugang { get { return Anschlüsse[ZugangsAnschlussName]; } }
        public Einbauteil DurchgangsEinbauteil { get { return DurchgangsSegment; } }
        public virtual Volumenstrom? MinimalerNachgeschalteterVolumenstromFürTurbulentDurchströmtenRing { get; set; }
        public override string BauteilKürzel { get { return "St-Te"; } }
        /// <summary>
        /// Each internal node is placed from two outer nodes, taking X and Y from the through-line
        /// connection and Z from the ring connection. For example, Eingang at (1,2,3) and Abgang at
        /// (5,6,0) put st1 at (1,2,0). The result is null when either outer node or its position is
        /// missing.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            var internalNodes = InterneKnoten.ToArray();
            if (anschluss.Node == internalNodes[0])
            {
                if (Eingang.Node?.Position == null || Abgang.Node?.Position == null) return null;
                return new Point3D(Eingang.Node.Position.Value.X, Eingang.Node.Position.Value.Y, Abgang.Node.Position.Value.Z);
            }
            if (anschluss.Node == internalNodes[1])
            {
                if (Ausgang.Node?.Position == null || Zugang.Node?.Position == null) return null;
                return new Point3D(Ausgang.Node.Position.Value.X, Ausgang.Node.Position.Value.Y, Zugang.Node.Position.Value.Z);
            }
            // Connections that are not on st1 or st2 fall back to the base placement.
            return base.GetAnschlussPosition(anschluss);
        }

        public override string[] TypNamen
        {
            get { return new[] { Resources.BauteilTyp_Strömungsteiler }; }
        }

        /// <summary>
        /// The getter casts the base value, which the constructor sets to a
        /// StrömungsteilerMerkmale; a base value of another type would make the cast throw.
        /// </summary>
        public new StrömungsteilerMerkmale Merkmale
        {
            get { return (StrömungsteilerMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public new IRingleitungsArmatur Produkt
        {
            get { return (IRingleitungsArmatur)base.Produkt; }
        }

        /// <summary>
        /// The base call stores the product first, so the cast Produkt below sees it. With no
        /// product, or a product yielding null, all four outer connections lose their geometry
        /// data.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            Eingang.GeometrieDaten = Produkt?.EingangDurchgang;
            Ausgang.GeometrieDaten = Produkt?.AusgangDurchgang;
            Abgang.GeometrieDaten = Produkt?.AbgangRing;
            Zugang.GeometrieDaten = Produkt?.ZugangRing;
        }

        /// <summary>
        /// Exposes the same product object for diameter-dependent pressure-loss calculation, so it
        /// is null whenever no product is set.
        /// </summary>
        public IArmaturMitNennweitenAbhängigenDruckverlust DruckverlustBerechnung { get { return Produkt; } }
    }

    /// <summary>
    /// An empty subtype that gives the flow divider its own Merkmale type, so the cast in the
    /// Merkmale property succeeds.
    /// </summary>
    [Serializable]
    public class StrömungsteilerMerkmale : BauteilMerkmale
    {
    }
}
