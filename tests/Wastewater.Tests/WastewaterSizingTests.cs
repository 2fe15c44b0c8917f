/*
 * Tests that build small drainage graphs from in-memory test sections, a stubbed component
 * repository and hand-made pipe lists, then run the wastewater design services and check what they
 * set on the sections. The main test goes through DimensioniereEntwässerung, which calls the
 * foul-water flow calculation first and writes the stack's venting flag into the design data that
 * calculation filled. Only after that does it hand the flow paths, the candidate pipes and the
 * options from Optionen to the gravity nominal-diameter rule. The other tests each call one
 * service directly: vent-chain detection, the chain split per lifting plant, and the lifting-plant
 * rule for a vent without a product.
 */
using System.Collections.Generic;
using System.Linq;
using Rhino.Mocks;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.TestInfrastructure.TestKlassen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Wastewater.Tests
{
    /// <summary>
    /// The gravity pipe sizing of 209: a WC and a washbasin on their single connection pipes run
    /// into a main-vented stack, a collecting pipe and a ground pipe. The discharge units are
    /// summed to flows first; the sizing then walks from the ground pipe upstream and picks each
    /// section's pipe by its kind, with the section-type options kept by flow regime (206).
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public class WastewaterSizingTests
    {
        /// <summary>
        /// Every sized section is offered these nominal diameters and no others, so each expected
        /// DN in the tests is one of them. DimensioniereEntwässerung builds each pipe with an inner
        /// diameter of DN millimetres and an outer diameter of DN + 6 mm.
        /// </summary>
        private static readonly int[] Nennweiten = { 50, 70, 90, 100, 125, 150 };

        /// <summary>
        /// Builds a test section from node start to node ende with a fixed section type and length.
        /// The fittings passed in become the section's components, such as the drainage object
        /// whose connection value feeds the flow calculation.
        /// </summary>
        private static AbwasserTestTeilstrecke Strecke(TeilstreckenTyp.Abwasser typ, double längeInMeter, ITeilstreckenNode start,
            ITeilstreckenNode ende, Medium medium, params Einbauteil[] einbauteile)
        {
            var teilstrecke = new AbwasserTestTeilstrecke(einbauteile, start, ende, medium: medium);
            teilstrecke.Merkmale.TeilstreckenTyp = typ;
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(längeInMeter);
            return teilstrecke;
        }

        /// <summary>
        /// Builds a drainage object whose fixed connection value is the discharge unit in l/s,
        /// stored as a volume flow.
        /// </summary>
        private static EntwässerungsObjekt Objekt(double duInLtrProSek)
        {
            var objekt = new EntwässerungsObjekt();
            objekt.Merkmale.FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(duInLtrProSek);
            return objekt;
        }

        /// <summary>
        /// Builds one section option for a flow regime. The fill ratio and the slope vary with the
        /// regime, while the velocity is always 0.5 m/s and the medium is always Sammelleitung.
        /// </summary>
        private static AbwasserTeilstreckeOptionen Option(TeilstreckenTyp.Abwasser strömungsTyp, double füllungsgrad, double gefälleInProzent)
        {
            return new AbwasserTeilstreckeOptionen(new BelüftbarerAbwasserTeilstreckenTyp(Medium.Sammelleitung, strömungsTyp, null),
                new Verhältnis(füllungsgrad), StrömungsGeschwindigkeit.FromMeterProSec(0.5), Verhältnis.FromProzent(gefälleInProzent));
        }

        /// <summary>
        /// Builds the design options: half-full sections at 1 % slope while starting to run, 0.5 %
        /// while running and 0 % while falling, plus the simultaneity set K05 with 0.5 for
        /// Wohnungen.
        /// </summary>
        private static AbwasserDimensioningOptions Optionen()
        {
            var teilstrecken = new AbwasserTeilstreckenOptionen(new[]
                {
                    Option(TeilstreckenTyp.Abwasser.SchmutzwasserAnlaufend, 0.5, 1),
                    Option(TeilstreckenTyp.Abwasser.SchmutzwasserLaufend, 0.5, 0.5),
                    Option(TeilstreckenTyp.Abwasser.SchmutzwasserFallend, 0.5, 0),
                },
                new[] { new MediumNachDinOption(Medium.Sammelleitung, false) }, new Verhältnis(0.3));
            var regenwasser = new RegenwasserOptionen(300, 250, 500, null, null, true, Regenhäufigkeit.Regenhäufigkeit2Jahre,
                Regenhäufigkeit.Regenhäufigkeit5Jahre, Regenhäufigkeit.Regenhäufigkeit100Jahre, new RegenspendenInfo[0], false, true,
                Länge.FromMilliMeter(50), null, null);
            return new AbwasserDimensioningOptions(new TeilstreckenTypSpezifischeOptionen(new TeilstreckenTypSpezifischeOption[0], "EnEV"),
                new[] { new GleichzeitigkeitOptionen("K05", false, 0.5, "Wohnungen") }, "K05", true, "Flachdach", regenwasser, teilstrecken,
                new Verhältnis(0.7), new Verhältnis(0.3), DruckVerlust.FromBar(0.1), DruckVerlust.FromBar(0.2), true, false, false, false, false);
        }

        /// <summary>Sizes the small system; a stack without venting stops the sizing before any pipe is chosen.</summary>
        private static AbwasserTestTeilstrecke[] DimensioniereEntwässerung(bool fallleitungBelüftet, MessageCollection meldungen)
        {
            // Seven nodes: K1 joins the WC, the washbasin, the vent and the stack top, and K4 is
            // the downstream end of the ground pipe.
            var knoten = Enumerable.Range(0, 7).Select(i => new TeilstreckenNode("K" + i)).ToArray();
            var wc = Strecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 1, knoten[0], knoten[1], Medium.Sammelleitung, Objekt(2.0));
            var waschtisch = Strecke(TeilstreckenTyp.Abwasser.Einzelanschlussleitung, 1, knoten[5], knoten[1], Medium.Sammelleitung, Objekt(0.5));
            var fallleitung = Strecke(TeilstreckenTyp.Abwasser.Fallleitung, 6, knoten[1], knoten[2], Medium.Sammelleitung);
            var sammelleitung = Strecke(TeilstreckenTyp.Abwasser.Sammelleitung, 5, knoten[2], knoten[3], Medium.Sammelleitung);
            var grundleitung = Strecke(TeilstreckenTyp.Abwasser.Grundleitung, 10, knoten[3], knoten[4], Medium.Sammelleitung);
            // The main vent above the stack carries air, so the sizing leaves it alone.
            Strecke(TeilstreckenTyp.Abwasser.Hauptlüftung, 2, knoten[6], knoten[1], Medium.Luft);
            // The order of this array is the order of the DN assertion in the main test: WC,
            // washbasin, stack, collecting pipe, ground pipe.
            var alle = new[] { wc, waschtisch, fallleitung, sammelleitung, grundleitung };

            var bauteilRepository = MockRepository.GenerateStub<IComponentRepository>();
            // The repository offers no components at all, so the flow calculation works from the
            // connection values on the drainage objects alone.
            bauteilRepository.Stub(r => r.Components).Return(new IComponent[0]);
            // Uses the same simultaneity option K05 with 0.5 as Optionen, so the flow calculation
            // and the sizing agree.
            new SchmutzwasserAbflussBerechnungsService(bauteilRepository).BerechneSchmutzwasserAbfluss(alle, "K05",
                new[] { new GleichzeitigkeitOptionen("K05", false, 0.5, "Wohnungen") }, null);
            // Set after the flow calculation on the stack's design data. With false, the sizing
            // throws the error the main test expects.
            fallleitung.AuslegungsFall.GetAbwasserDaten().IstBelüftet = fallleitungBelüftet;

            // Two flow paths, one per fixture, each listed against the flow from the ground pipe
            // up to its connection pipe. Both paths share the ground pipe, the collecting pipe and
            // the stack.
            var ergebnis = new AbwasserAuslegungsErgebnis(new IAbwassersystemFließweg[]
            {
                new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { grundleitung, sammelleitung, fallleitung, wc })),
                new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { grundleitung, sammelleitung, fallleitung, waschtisch })),
            }, alle, new IAbwassersystem[0]);
            // Each section gets its own six new pipe instances from Nennweiten.
            var verfügbareRohre = alle.ToDictionary(t => (Teilstrecke)t, t => Nennweiten.Select(dn => (IRohr)new Rohr
                { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(dn), Aussendurchmesser = Durchmesser.FromMilliMeter(dn + 6) }).ToArray());

            // The branch fittings and the product sequences come from the product data, which
            // this system has none of.
            var regel = new FreispiegelNennweitenBestimmungsRegel(new EinzelanschlussleitungDimensionierungsStrategie(),
                new SammelanschlussleitungDimensionierungsStrategie(meldungen), new FallleitungsDimenionierungsStrategie(meldungen),
                new SammelleitungDimensionierungsStrategie(), new GrundUndKanalLeitungDimensionierungsStrategie(),
                MockRepository.GenerateStub<IVerzweigungsBauteilAuslegungsRegel>(), meldungen);
            // The pipe-sequence finder and the sequence recognition are stubs, so any member the
            // sizing calls on them returns its default value.
            regel.BestimmeFreispiegelNennweiten(ergebnis, verfügbareRohre, Optionen(),
                new RohrOptions(MockRepository.GenerateStub<IRohrfolgeErmittler>(), null), MockRepository.GenerateStub<ISuperTubeRohrfolgenErkennung>());
            // The sizing writes each chosen pipe into the section's Rohr, which the callers read.
            return alle;
        }

        [Fact]
        public void Anschlussleitung_Fallleitung_Sammel_und_Grundleitung_werden_nach_ihrem_Abfluss_bemessen()
        {
            var meldungen = new MessageCollection();
            var alle = DimensioniereEntwässerung(true, meldungen);

            // The WC's 2 l/s is the largest discharge unit, so 2 l/s flow from the stack on. The WC
            // needs DN 100 and the washbasin DN 50; the stack takes DN 100 like the WC above it.
            // Half full at 0.5 % slope, DN 100 carries less than 2 l/s, so collecting and ground
            // pipe get DN 125.
            var sammelleitung = alle[3].AuslegungsFall.GetAbwasserDaten();
            // The collecting pipe's total flow equals the largest single value of 2 l/s, not the
            // sum of 2.5 l/s.
            Assert.Equal(2.0, sammelleitung.GesamtAbwasserAbflussQtot.InLtrProSek, 6);
            Assert.Equal(new[] { 100, 50, 100, 125, 125 }, alle.Select(t => t.Rohr.Nennweite).ToArray());
            // The permissible flow of the chosen DN 125 is at least the 2 l/s it must carry.
            Assert.True(sammelleitung.ZulässigerAbwasserabflussQmax.Value.InLtrProSek >= 2.0);
            Assert.Empty(meldungen);

            // The failure with an unvented stack leaves DimensioniereEntwässerung as an aggregate
            // exception whose message id names the cause.
            var unbelüftet = Assert.Throws<TalrovelAggregateException>(() => DimensioniereEntwässerung(false, new MessageCollection()));
            Assert.Equal("UnbeluefteteFallleitung", unbelüftet.DitaText.MessageId);
        }

        [Fact]
        public void Die_Lueftungskette_eines_Lueftungsfliesswegs_haelt_seine_Lueftungsleitungen()
        {
            // A vent path runs from two vent pipes down into the foul-water collecting pipe; only
            // the vent pipes form the chain that the vent sizing works on.
            var knoten = Enumerable.Range(0, 4).Select(i => new TeilstreckenNode("K" + i)).ToArray();
            var lüftungOben = Strecke(TeilstreckenTyp.Abwasser.Hauptlüftung, 2, knoten[0], knoten[1], Medium.Luft);
            var lüftungUnten = Strecke(TeilstreckenTyp.Abwasser.Hauptlüftung, 3, knoten[1], knoten[2], Medium.Luft);
            var sammelleitung = Strecke(TeilstreckenTyp.Abwasser.Sammelleitung, 5, knoten[2], knoten[3], Medium.Schmutzwasser);
            var fließweg = new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { lüftungOben, lüftungUnten, sammelleitung }));

            // One flow path is handed in, and the single chain it yields keeps the vent sections
            // in flow-path order.
            var ketten = new LüftungsKettenErmittlungsService().ErmittleLüftungsKetten(new[] { fließweg }).ToArray();

            var kette = Assert.Single(ketten);
            Assert.Equal(new Teilstrecke[] { lüftungOben, lüftungUnten }, kette.Teilstrecken);
        }

        [Fact]
        public void Fliessweg_der_mit_der_Pumpenstrecke_einer_Hebeanlage_endet_bleibt_eine_Kette()
        {
            var knoten = Enumerable.Range(0, 3).Select(i => new TeilstreckenNode("P" + i)).ToArray();
            // The plant's pump output is placed on the pump section as its fitting, which marks
            // where the plant's chain ends.
            var hebeanlage = new AbwasserHebeAnlage();
            var druckrohr = Strecke(TeilstreckenTyp.Abwasser.Druckrohr, 5, knoten[1], knoten[2], Medium.Sammelleitung);
            var pumpenstrecke = Strecke(TeilstreckenTyp.Abwasser.Druckrohr, 1, knoten[0], knoten[1], Medium.Sammelleitung, hebeanlage.PumpenAusgang);

            // Nothing follows the pump's section, so no second chain is cut off after it.
            var ketten = TeilstreckenKettenProHebeAnlageSplitter.ErzeugeAbwasserTeilstreckenKettenProHebeAnlage(new IAbwasserFließweg[]
                { new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { druckrohr, pumpenstrecke })) }).ToArray();

            // The path stays one chain with both sections in their given order.
            var kette = Assert.Single(ketten);
            Assert.Equal(new Teilstrecke[] { druckrohr, pumpenstrecke }, kette.Teilstrecken);
        }

        [Fact]
        public void Die_Lueftungsleitung_einer_Hebeanlage_ohne_Produkt_erhaelt_mindestens_DN70()
        {
            var knoten = Enumerable.Range(0, 2).Select(i => new TeilstreckenNode("L" + i)).ToArray();
            var lüftung = Strecke(TeilstreckenTyp.Abwasser.Hauptlüftung, 2, knoten[0], knoten[1], Medium.Luft, new AbwasserHebeAnlage().LüftungsEingang);
            // The candidate pipes set only the nominal diameter and start at DN 50, below the
            // minimum under test.
            var rohre = new Dictionary<Teilstrecke, IRohr[]> { [lüftung] = Nennweiten.Select(dn => (IRohr)new Rohr { Nennweite = dn }).ToArray() };

            // No product sources (null) and an empty first pipe dictionary are given; the vent's
            // candidates come in the second dictionary.
            new AbwasserHebeAnlagenProduktErmittlungsRegel(null, null, null, new MessageCollection()).DimensioniereAbwasserHebeAnlagen(
                new IAbwasserFließweg[] { new FreispiegelFließweg(new GesamtFließweg(new Teilstrecke[] { lüftung })) },
                new Dictionary<Teilstrecke, IRohr[]>(), rohre, null);

            // DN 70 wins over the smaller DN 50 that is on offer.
            Assert.Equal(70, lüftung.Rohr.Nennweite);
        }
    }
}
