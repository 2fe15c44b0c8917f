/*
 * Sizes a small drinking-water network with the design kernel, converts the sized result into
 * simulation networks with LorrivanSimulationConverter, and runs the flushing simulation on them.
 * Auslegen draws the network in the XY plane: a start at the origin, a pipe to a tee at x = 2, a
 * cold branch on to x = 4, and a branch up to a storage heater whose hot pipe runs to (4, 3). Moq
 * objects supply the product data: a copper pipe series the kernel can size with, an adapter
 * search that always finds nothing, and a tee product whose zeta values can be recognised in the
 * export. The first test checks media, temperatures, tee zetas, a save-and-load round trip and the
 * simulated flows and pressures. The second replaces both draw-off points with one mixer.
 */
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Lorrivan;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Kernel;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Lorrivan.Simulation;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Lorrivan.Simulation.Network.Persistence;
using Xunit;
using LorrivanMedium = Talrovel.Lorrivan.Simulation.Contract.Network.Medium;
using Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium;

namespace Simulation.Tests
{
    /// <summary>
    /// From the drinking-water design to the simulation: the kernel sizes a drawn network (house connection, tee,
    /// a cold and a hot draw-off point behind a storage heater), 106 turns its pressure stages into networks, and the
    /// flushing simulation runs on them.
    /// </summary>
    public class DruckstufenExportTests
    {
        /// <summary>
        /// Adds a pipe segment between two points at height 0, giving the segment and both of its
        /// ends the same medium.
        /// </summary>
        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double x2, double y2) =>
            netz.AddObject(new PipeSegment { Medium = medium }, new PointWithMedium(x1, y1, 0, medium), new PointWithMedium(x2, y2, 0, medium));

        /// <summary>
        /// Sets the medium on each of the given connections and returns the component, so that it
        /// can be passed straight to AddObject.
        /// </summary>
        private static T Setze<T>(T bauteil, IEnumerable<Anschluss> anschlüsse, Medium medium)
        {
            foreach (var anschluss in anschlüsse) anschluss.Medium = medium;
            return bauteil;
        }

        // A draw-off point of 0.15 l/s at 1 bar whose fitting gives at most 0.3 l/s.
        private static T Zapfstelle<T>(T zapfstelle, Medium medium) where T : EinzelVerbraucherPw
        {
            zapfstelle.Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.15);
            zapfstelle.Merkmale.ZapfStelle.MindestFließDruck = Druck.FromBar(1);
            // Mock.Of builds an IEntnahmeArmatur whose ObererDurchfluss returns 0.3 l/s. All its
            // other members keep Moq's default values.
            zapfstelle.SetProdukt(Mock.Of<IEntnahmeArmatur>(a => a.ObererDurchfluss == Volumenstrom.FromLtrProSek(0.3)));
            return Setze(zapfstelle, zapfstelle.Anschlüsse, medium);
        }

        // with mischer, a mixer of 0.07 l/s per side at 1 bar takes the place of both draw-off points
        private static ITrinkwasserAuslegungsErgebnis Auslegen(bool mischer = false)
        {
            Medium pwc = Medium.PWC, pwh = Medium.PWH;
            var netz = new TestNetzwerk();
            var start = new StartBauteil();
            start.Merkmale.MindestVersorgungsdruck = Druck.FromBar(4);
            netz.AddObject(Setze(start, start.Anschlüsse, pwc), new PointWithMedium(0, 0, 0, pwc));
            // The pipe ends at x = 1.9 and x = 2.1 and at (2, 0.1) lie on the tee's three points,
            // so its through and branch connections meet these pipes.
            Rohr(netz, pwc, 0, 0, 1.9, 0);
            var tstück = new Tstück();
            // The tee's connections are those of its installed parts, and all of them carry cold
            // water.
            netz.AddObject(Setze(tstück, tstück.Einbauteile.SelectMany(e => e.Anschlüsse), pwc), new PointWithMedium(1.9, 0, 0, pwc), new PointWithMedium(2.1, 0, 0, pwc), new PointWithMedium(2, 0.1, 0, pwc));
            Rohr(netz, pwc, 2.1, 0, 4, 0);
            if (!mischer) netz.AddObject(Zapfstelle(new EinzelVerbraucherPwc(), pwc), new PointWithMedium(4, 0, 0, pwc));
            Rohr(netz, pwc, 2, 0.1, 2, 2);
            var erwärmer = new SpeicherTrinkwasserErwärmer();
            // The heater's cold inlet is set to PWC and its hot outlet to PWH. It is then placed
            // with the inlet at (2, 2) and the outlet at (2, 3).
            Setze(erwärmer, erwärmer.PwcEingangsBauteil.Anschlüsse, pwc);
            netz.AddObject(Setze(erwärmer, erwärmer.PwhAusgangsBauteil.Anschlüsse, pwh), new PointWithMedium(2, 2, 0, pwc), new PointWithMedium(2, 3, 0, pwh));
            Rohr(netz, pwh, 2, 3, 4, 3);
            if (!mischer) netz.AddObject(Zapfstelle(new EinzelVerbraucherPwh(), pwh), new PointWithMedium(4, 3, 0, pwh));
            else
            {
                var mv = new MischVerbraucher();
                foreach (var zapfStelle in new[] { mv.Merkmale.PwcZapfStelle, mv.Merkmale.PwhZapfStelle })
                {
                    zapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.07);
                    zapfStelle.MindestFließDruck = Druck.FromBar(1);
                }
                // The mixer's inlet has a minimum connection diameter of 12 mm, equal to the
                // smallest nominal size of the series below.
                mv.SetProdukt(Mock.Of<IEntnahmeArmatur>(a => a.ObererDurchfluss == Volumenstrom.FromLtrProSek(0.3) && a.Eingang == Mock.Of<IGeometrieAnschlussDaten>(g => g.MinimalerVerbindungsdurchmesserInMillimeter == 12)));
                Setze(mv, new[] { mv.KaltVerbraucher.Anschluss1 }, pwc);
                netz.AddObject(Setze(mv, new[] { mv.WarmVerbraucher.Anschluss1 }, pwh), new PointWithMedium(4, 0, 0, pwc), new PointWithMedium(4, 3, 0, pwh));
            }

            // one copper series DN 12 to 25, wall 1 mm
            var rohre = new[] { (12, 13.0), (15, 16.0), (20, 20.0), (25, 26.0) }.Select(r => new Rohr
            {
                Nennweite = r.Item1, Innendurchmesser = Durchmesser.FromMilliMeter(r.Item2), Aussendurchmesser = Durchmesser.FromMilliMeter(r.Item2 + 2),
                WanddickeRohr = Länge.FromMilliMeter(1), MittlereWärmeleitfähigkeitRohr = Talrovel.Common.Physics.Fluids.Kupfer.Wärmeleitfähigkeit,
                Rohrrauhigkeit = Länge.FromMilliMeter(0.0015), AllowedMedien = new HashSet<Medium>(), DatanormLink = new DatanormLink("TAL", "CU" + r.Item1)
            }).ToArray();
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            // Each pipe is returned for its own link, and the whole series for any list of links.
            foreach (var rohr in rohre)
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(rohr.DatanormLink)).Returns(rohr);
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // With DefaultValue.Mock, Moq answers members that have no setup with further Moq
            // objects instead of null.
            var produktdaten = new Mock<IProductData> { DefaultValue = DefaultValue.Mock };
            produktdaten.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            produktdaten.Setup(p => p.ProduktfolgeProvider).Returns(Mock.Of<IProduktfolgeProvider>());
            // The design is limited to one constant series made from the four pipe links, in
            // ascending order.
            var rohrOptions = new RohrOptions(new ConstRohrfolgeErmittler(new Produktfolge(rohre.Select(r => r.DatanormLink).ToList(), false, "Kupfer", "CU")), new NullRohrBiegeCenter());

            var produktServices = new Mock<IProductServices> { DefaultValue = DefaultValue.Mock };
            // the mixer's inlets fit the pipes: no adapter between them
            produktServices.Setup(p => p.AdapterErmittlungsService.GetAdapters(It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IEnumerable<DatanormLink>>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<int?>()))
                .Returns(new AdapterKombination { Adapters = new GerichteterAdapter[0] });
            var kern = new TrinkwasserRechenkern(Mock.Of<IComponentRepository>(), produktdaten.Object, produktServices.Object, Mock.Of<INormVolumenstromRepository>());
            var modell = kern.BerechneTeilstreckenModell(netz, new TrinkwasserErfassungOptionen(Länge.Zero, new SymbolToPrefixMappingOptionen[0], false, new ProbenahmeValidierungsOptionen(ProbenahmeValidierung.Nein)), rohrOptions);
            // Every section gets a fixed ambient temperature of 20 °C before the design is
            // calculated.
            foreach (var teilstrecke in modell.AlleTeilstrecken)
                teilstrecke.Merkmale.FestgelegteUmgebungsTemperatur = Temperatur.FromGradC(20);
            var ergebnis = (ITrinkwasserAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, TrinkwasserOptionenDefaults.Defaults, rohrOptions);
            // the test product data hold no tees: the tee gets a product whose zeta is the index of its situation, 1 for TA to 6 for TVG
            var zetas = new[] { EinzelwiderstandsKurzzeichen.TA, EinzelwiderstandsKurzzeichen.TD, EinzelwiderstandsKurzzeichen.TG, EinzelwiderstandsKurzzeichen.TVA, EinzelwiderstandsKurzzeichen.TVD, EinzelwiderstandsKurzzeichen.TVG };
            var formstück = new Mock<ITformStück>();
            // Each symbol's zeta is its position in the array plus one: TA gives 1, TD 2, TG 3,
            // TVA 4, TVD 5 and TVG 6. IndexOf returns -1 for any other symbol, which gives 0.
            formstück.Setup(f => f.TryGetZetaWertFürVerzweigungsBauteile(It.IsAny<EinzelwiderstandsKurzzeichen>())).Returns((EinzelwiderstandsKurzzeichen k) => new ZetaWert(System.Array.IndexOf(zetas, k) + 1));
            // The product is set on the same tee object after the design and before the caller
            // exports the result.
            tstück.SetProdukt(formstück.Object);
            return ergebnis;
        }

        [Fact]
        public void TheDesignedPressureStageIsSimulatedAsANetwork()
        {
            var export = new LorrivanSimulationConverter(Auslegen(), null, null, null, TrinkwasserOptionenDefaults.Defaults).Export();
            // what the program saves and loads again
            var netz = LorrivanNetworkSerializer.Deserialize(LorrivanNetworkSerializer.Serialize(Assert.Single(export)));

            // house connection -> tee -> cold draw-off point; tee -> heater -> hot draw-off point, all DN 12
            var teilstrecken = netz.Sections.OrderBy(s => s.Id.Value).ToArray();
            Assert.Equal(new[] { LorrivanMedium.PWC, LorrivanMedium.PWC, LorrivanMedium.PWC, LorrivanMedium.PWH }, teilstrecken.Select(s => s.Medium).ToArray());
            Assert.Equal(new[] { EndPointMedium.PWC, EndPointMedium.PWH }, netz.Endpoints.OrderBy(e => e.Id.Value).Select(e => e.EndPointMedium).ToArray());
            // the start section holds the summer cold-water temperature, the heater's outlet its 60 °C
            Assert.Equal(new double?[] { 20, null, null, 60 }, teilstrecken.Select(s => s.FixOutputTemperature?.InGradC).ToArray());
            var tee = teilstrecken[0].EndingTee;
            // The properties are listed in the order of the symbols above (outlet, through and
            // counter-flow, first for dividing and then for combining flow), so each must hold the
            // zeta of its symbol, 1 to 6.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, new[] { tee.AbgangStromtrennung, tee.DurchgangStromtrennung, tee.GegenlaufStromtrennung, tee.AbgangStromvereinigung, tee.DurchgangStromvereinigung, tee.GegenlaufStromvereinigung }.Select(z => z.Value).ToArray());
            // The first section ends at the tee, and the second starts at the same tee.
            Assert.Equal(tee.Id, teilstrecken[1].StartingTee.Id);

            var strategy = new ConsistentStrategy();
            Assert.True(strategy.CanSimulate(netz, TestNetwork.EmptyMap));
            var result = new LorrivanSimulation().Simulate(netz, strategy.GetFlushingTable(netz, TestNetwork.EmptyMap));

            // one draw-off point after the other, each at about 0.33 l/s from 4 bar less the losses of its path
            var steps = result.FlushingResults.ToArray();
            // The consistent strategy flushes one draw-off point per step, so there are two steps.
            Assert.Equal(2, steps.Length);
            foreach (var step in steps)
            {
                var zapfstelle = step.EndPointResults.Single();
                Assert.InRange(zapfstelle.Volumenstrom.InLtrProSek, 0.32, 0.34);
                // The sections with positive flow in a step form the path from the start to the
                // draw-off point that is open in that step.
                var weg = step.SectionResults.Where(s => s.Volumenstrom > Volumenstrom.Zero).ToArray();
                // 4 bar is 4000 hPa. The outlet's flow pressure must equal that minus the summed
                // losses of its path, to one decimal place: losses of 500 hPa would leave 3500
                // hPa.
                Assert.Equal(4000 - weg.Sum(s => s.DeltaPGesamt.InHPa), zapfstelle.Fließdruck.InHPa, 1);
            }
            // The replaced content equals the network volume to 6 decimal places, so flushing
            // exchanges the whole content.
            Assert.Equal(result.NetworkVolume.InLtr, result.ReplacedPipeNetworkContent.InLtr, 6);
        }

        [Fact]
        public void AMixerIsExportedAsColdAndHotBranchesToOneOutlet()
        {
            var netz = Assert.Single(new LorrivanSimulationConverter(Auslegen(true), null, null, null, TrinkwasserOptionenDefaults.Defaults).Export());

            // one mixed-water outlet under the mixer's id; at 3 bar each of its two inlets gives half of the fitting's 0.3 l/s
            var mischer = Assert.Single(netz.Endpoints);
            Assert.Equal(EndPointMedium.PHC_PWH, mischer.EndPointMedium);
            // The value at index 30 of the outlet's characteristic line must be half of the
            // fitting's 0.3 l/s, that is 0.15 l/s.
            Assert.Equal(0.15, mischer.CharacteristicLine[30].VolumeFlow.InLtrProSek, 6);
            // the cold branch and the hot branch meet in the mixer, whose drain ends at the outlet
            var zweige = netz.Sections.Where(s => s.Id.Value.StartsWith(mischer.Id.Value + "_")).ToArray();
            Assert.Equal(new[] { LorrivanMedium.PWC, LorrivanMedium.PWH, LorrivanMedium.PWH }, zweige.Select(s => s.Medium).ToArray());
            // The first two branches end at the mixer's _Center part, and the third ends at the
            // outlet, whose id is the mixer's own.
            Assert.Equal(new[] { mischer.Id.Value + "_Center", mischer.Id.Value + "_Center", mischer.Id.Value }, zweige.Select(s => s.EndingPart.Value).ToArray());

            // flushed, the outlet takes what both branches bring
            var strategy = new ConsistentStrategy();
            // There is only one outlet, so the flushing table gives a single step.
            var step = Assert.Single(new LorrivanSimulation().Simulate(netz, strategy.GetFlushingTable(netz, TestNetwork.EmptyMap)).FlushingResults);
            // Matches the results by id against the first two branch sections, the cold and the
            // hot inlet.
            var zufluss = step.SectionResults.Where(r => zweige.Take(2).Any(z => z.Id.Value == r.Id.Value)).Select(r => r.Volumenstrom.InLtrProSek).ToArray();
            Assert.Equal(2, zufluss.Length);
            Assert.All(zufluss, q => Assert.True(q > 0.1));
            // The outlet's flow equals the sum of both inlet flows, to 6 decimal places.
            Assert.Equal(zufluss.Sum(), step.EndPointResults.Single().Volumenstrom.InLtrProSek, 6);
        }
    }
}
