/*
 * A T-piece that starts a ring line: its three connections are named and typed, its second branch
 * segment is replaced by one that ends a partial route, and its branch index is fixed to 0 at a
 * right angle. Eingang, Zugang and Abgang map to connection positions 0, 1 and 2. Ausgang always
 * yields null, so this T-piece exposes no separate outlet through the ring-start contract.
 */
using System;
using System.Linq;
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
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ComponentKind(componentTrade.Wasserversorgung, componentKind.RingTStück)]
    public class RingTstück : Tstück, IRingleitungBeginnendesBauteil
    {
        private const string EingangsAnschlussName = "Eingang";
        private const string AbgangsAnschlussName = "Abgang";
        private const string ZugangsAnschlussName = "Zugang";
        /// <summary>
        /// This relies on the base constructor having created at least three connections before
        /// this body runs, because Eingang, Zugang and Abgang index positions 0 to 2; Eingang is
        /// typed T_Stück and the other two Streckstück.
        /// </summary>
        public RingTstück()
        {
            IstGeneriertesBauteil = false;
            Eingang.Name = EingangsAnschlussName;
            Eingang.Anschlusstyp = Anschlusstyp.T_Stück;
            Abgang.Name = AbgangsAnschlussName;
            Abgang.Anschlusstyp = Anschlusstyp.Streckstück;
            Zugang.Name = ZugangsAnschlussName;
            Zugang.Anschlusstyp = Anschlusstyp.Streckstück;
        }

        /// <summary>
        /// Overrides the factory for the second branch segment so it is a RingTstückZugangsSegment,
        /// which carries ITeilstreckenBeendendesBauteil. It is built over a fresh two-connection
        /// collection.
        /// </summary>
        protected override VerzweigungsSegment CreateVerzweigungsSegment2()
        {
            return new RingTstückZugangsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>())
            {
                Name = "VerzweigungsSegment2",
            };
        }

        public override string[] TypNamen
        {
            get { return new[] { Resources.BauteilTyp_Ringleitungs_T_Stück }; }
        }
        public Anschluss Eingang { get { return Anschlüsse[0]; } }
        public Anschluss Ausgang { get { return null; } }
        public Anschluss Zugang { get { return Anschlüsse[1]; } }
        public Anschluss Abgang { get { return Anschlüsse[2]; } }
        /// <summary>
        /// Copies Einbauteile to an array on every call and takes the second element, so it needs
        /// at least two installed parts.
        /// </summary>
        public Einbauteil DurchgangsEinbauteil { get { return Einbauteile.ToArray()[1]; } }



        public override int IndexVonAbzweig { get { return 0; } }

        /// <summary>
        /// Writes the same index 0 that IndexVonAbzweig returns into Merkmale, together with a
        /// right branch angle, so the stored and computed branch stay consistent.
        /// </summary>
        public override void BestimmeAbzweig()
        {
            Merkmale.IndexVonAbzweig = 0;
            Merkmale.AbzweigWinkel = Winkel.RechterWinkel;
        }
    }

    [Serializable]
    public class RingTstückZugangsSegment : VerzweigungsSegment, ITeilstreckenBeendendesBauteil
    {
        public RingTstückZugangsSegment(AnschlussCollection anschlüsse) : base(anschlüsse)
        {
        }
    }
}
