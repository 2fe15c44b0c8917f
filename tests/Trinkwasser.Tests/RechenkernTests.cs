/*
 * Drives the drinking-water kernel on networks laid out point by point in a test network. Stub
 * repositories that hold nothing are enough to split a network into typed sections. For a full
 * design, Kupferrohre mocks one copper pipe series. Berechne then builds the section model, sets
 * the ambient temperature on each section and runs the design, in that order. Messages reach the
 * tests through the kernel's PublishMessage event, which Rechenkern and Berechne subscribe to
 * before any calculation, so messages published before an exception are still collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Kernel;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The drinking-water kernel on a small drawn network: the house connection feeds a tee; one leg
    /// runs to a cold-water draw-off point, the other to a storage water heater whose hot-water
    /// outlet feeds a hot-water draw-off point. The host hands in its repositories; here they hold
    /// no products (no product series, no standard flows). The full run (detection and design) takes a
    /// riser with a circulation loop and one copper pipe series.
    /// </summary>
    public class RechenkernTests
    {
        /// <summary>
        /// Empty component library: a lookup by id either throws or returns null, so the kernel
        /// finds no library data for any part.
        /// </summary>
        private class Bauteile : IComponentRepository
        {
            public IEnumerable<IComponent> Components => new IComponent[0];
            public IComponent GetComponent(Talrovel.Core.BauteilLibrary.Model.ComponentId componentId) => throw new KeyNotFoundException();
            public IComponent TryGetComponent(Talrovel.Core.BauteilLibrary.Model.ComponentId componentId) => null;
        }

        /// <summary>
        /// Returns no product series for any link, series id or symbol.
        /// </summary>
        private class Produktfolgen : IProduktfolgeProvider
        {
            public Produktfolge TryGetProduktfolge(Talrovel.Common.Domaintypes.DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId, string bauteilSymbolId) => null;
        }

        /// <summary>
        /// Every repository is null except the product series provider, which is the stub above.
        /// </summary>
        private class Produktdaten : IProductData
        {
            public Talrovel.Material.TechnicalData.Repositories.ITechnischeDatenRepository TechnischeDatenRepository => null;
            public Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts.IVdiRepository VdiRepository => null;
            public IProduktfolgeProvider ProduktfolgeProvider { get; } = new Produktfolgen();
            public Talrovel.Material.ProductSeries.Contracts.IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository => null;
            public Talrovel.Material.ProductSeries.Contracts.IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => null;
        }

        private class Produktdienste : IProductServices
        {
            public IAdapterErmittlungsService AdapterErmittlungsService => null;
            public Talrovel.Material.TechnicalData.RohreFormstücke.IRohrKupplungsErmittlungsService RohrKupplungsErmittlungsService => null;
            public Talrovel.Material.TechnicalData.RohreFormstücke.IVerzweigungsBauteilProduktErmittlungsService VerzweigungsBauteilProduktErmittlungsService => null;
            public IFormstückErmittlung FormstückErmittlungsService => null;
            public IAnschlussKompatibilitätsService AnschlussKompatibilitätsService => null;
        }

        /// <summary>
        /// No standard flow or flow pressure for any consumer variant; the riser's draw-off points
        /// set their own flows through Zapfstelle.
        /// </summary>
        private class Normvolumenströme : INormVolumenstromRepository
        {
            public VolumenstromUndFließdruck TryGetVolumenstromUndFließdruck(string verbraucherVariante) => null;
        }

        /// <summary>
        /// Capture options: a zero length as the first setting, no symbol-to-prefix mappings, the
        /// flag false, and sample-point validation off.
        /// </summary>
        private static readonly TrinkwasserErfassungOptionen Optionen = new TrinkwasserErfassungOptionen(
            Länge.Zero, new SymbolToPrefixMappingOptionen[0], false, new ProbenahmeValidierungsOptionen(ProbenahmeValidierung.Nein));

        /// <summary>
        /// Flat overload: both ends at height 0.
        /// </summary>
        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double x2, double y2) => Rohr(netz, medium, x1, y1, 0, x2, y2, 0);

        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            // Adds a pipe segment whose two end points carry the pipe's medium; the networks below
            // give adjacent pipes and parts the same points.
            netz.AddObject(new PipeSegment { Medium = medium }, new PointWithMedium(x1, y1, z1, medium), new PointWithMedium(x2, y2, z2, medium));
        }

        private static void Medium(IEnumerable<Anschluss> anschlüsse, Medium medium)
        {
            // Called before a part is added, so its connections already carry the medium of the
            // points it is placed on.
            foreach (var anschluss in anschlüsse) anschluss.Medium = medium;
        }

        // start (0,0) -> tee at x=2 -> cold draw-off at (4,0); tee leg -> heater PWC (2,2), PWH (2,3) -> hot draw-off at (4,3)
        private static TestNetzwerk KaltUndWarm(bool mitStartbauteil = true)
        {
            var netz = new TestNetzwerk();
            // Leaving out the start part removes the house connection, which the refusal test
            // needs.
            if (mitStartbauteil)
            {
                var start = new StartBauteil();
                Medium(start.Anschlüsse, Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC);
                netz.AddObject(start, new PointWithMedium(0, 0, 0, Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC));
            }
            var pwc = Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC;
            var pwh = Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH;
            Rohr(netz, pwc, 0, 0, 1.9, 0);
            var tstück = new Tstück();
            // The tee's connections belong to its built-in parts, so their media are set through
            // those parts.
            Medium(tstück.Einbauteile.SelectMany(e => e.Anschlüsse), pwc);
            // The run of the tee ends at x 1.9 and 2.1 and the branch at (2, 0.1), each on the end
            // of a pipe.
            netz.AddObject(tstück, new PointWithMedium(1.9, 0, 0, pwc), new PointWithMedium(2.1, 0, 0, pwc), new PointWithMedium(2, 0.1, 0, pwc));
            Rohr(netz, pwc, 2.1, 0, 4, 0);
            var kalt = new EinzelVerbraucherPwc();
            Medium(kalt.Anschlüsse, pwc);
            netz.AddObject(kalt, new PointWithMedium(4, 0, 0, pwc));
            Rohr(netz, pwc, 2, 0.1, 2, 2);
            // The heater's inlet part gets PWC and its outlet part PWH; the points are passed
            // inlet first at (2,2), then outlet at (2,3).
            var erwärmer = new SpeicherTrinkwasserErwärmer();
            Medium(erwärmer.PwcEingangsBauteil.Anschlüsse, pwc);
            Medium(erwärmer.PwhAusgangsBauteil.Anschlüsse, pwh);
            netz.AddObject(erwärmer, new PointWithMedium(2, 2, 0, pwc), new PointWithMedium(2, 3, 0, pwh));
            Rohr(netz, pwh, 2, 3, 4, 3);
            var warm = new EinzelVerbraucherPwh();
            Medium(warm.Anschlüsse, pwh);
            netz.AddObject(warm, new PointWithMedium(4, 3, 0, pwh));
            return netz;
        }

        private static TrinkwasserRechenkern Rechenkern(List<IMessage> meldungen)
        {
            var kern = new TrinkwasserRechenkern(new Bauteile(), new Produktdaten(), new Produktdienste(), new Normvolumenströme());
            // Collects every message published during the calculation, including those sent before
            // an exception is thrown.
            kern.PublishMessage += (sender, e) => meldungen.AddRange(e.Messages);
            return kern;
        }

        [Fact]
        public void The_kernel_splits_a_cold_and_hot_water_network_into_typed_sections()
        {
            var meldungen = new List<IMessage>();

            // Pipe options with a null series and bending centre are enough to split the network
            // into sections.
            var modell = Rechenkern(meldungen).BerechneTeilstreckenModell(KaltUndWarm(), Optionen, new RohrOptions(null, null));

            var teilstrecken = modell.AlleTeilstrecken.ToArray();
            // Four sections: the house connection up to the tee, then one single feed each for the
            // cold draw-off, the heater inlet and the hot draw-off.
            Assert.Equal(4, teilstrecken.Length);
            var hausanschluss = Assert.Single(teilstrecken, ts => ts.Bauteile.OfType<StartBauteil>().Any());
            Assert.Equal(Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC, hausanschluss.Medium);
            // Section types are compared as the base TeilstreckenTyp, hence the cast.
            Assert.Equal((TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.HausanschlussLeitung, hausanschluss.Merkmale.TeilstreckenTyp);
            // both draw-off points and the heater inlet hang on their own single feed
            var einzelzuleitungen = teilstrecken.Except(new[] { hausanschluss }).ToArray();
            Assert.All(einzelzuleitungen, ts => Assert.Equal((TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.EinzelZuleitung, ts.Merkmale.TeilstreckenTyp));
            // Two PWC single feeds (cold draw-off and heater inlet) and one PWH feed.
            Assert.Equal(2, einzelzuleitungen.Count(ts => ts.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC));
            var warmwasser = Assert.Single(einzelzuleitungen, ts => ts.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH);
            Assert.Single(warmwasser.Bauteile.OfType<EinzelVerbraucherPwh>());
            // Nothing at error level or above may be published; warnings are allowed.
            Assert.DoesNotContain(meldungen, m => m.Level >= MessageLevel.Error);
        }

        [Fact]
        public void A_network_without_a_house_connection_is_refused_and_the_error_is_published()
        {
            var meldungen = new List<IMessage>();

            // Without a house connection the kernel throws, and the error has already gone out
            // through PublishMessage.
            Assert.Throws<FatalServiceException>(() => Rechenkern(meldungen).BerechneTeilstreckenModell(KaltUndWarm(mitStartbauteil: false), Optionen, new RohrOptions(null, null)));

            var fehler = Assert.Single(meldungen, m => m.Level >= MessageLevel.Error);
            // The error text names the missing medium PWC.
            Assert.Contains("PWC", fehler.Text);
        }
    
        // A three-storey riser: the house connection feeds a cold draw-off point and a storage heater with circulation;
        // its hot-water riser has a draw-off point (0.15 l/s, 1 bar) on each floor and runs on 1 m past the top one,
        // where the circulation return (PWH_C, joined there by the host) runs back down to the heater through the pump
        // and, if asked, a check valve (a given one or another given part in its place, else a plain check valve).
        public static TestNetzwerk Steigleitung(bool mitRückflussverhinderer, RohrnetzBauteil rückflussverhinderer = null)
        {
            Medium pwc = Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC, pwh = Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH, pwhc = Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH_C;
            var netz = new TestNetzwerk();
            var start = new StartBauteil();
            // The house connection supplies at least 4 bar.
            start.Merkmale.MindestVersorgungsdruck = Druck.FromBar(4);
            Medium(start.Anschlüsse, pwc);
            netz.AddObject(start, new PointWithMedium(0, 0, 0, pwc));
            Rohr(netz, pwc, 0, 0, 0, 1, 0, 0);
            // A 3 m cold riser up to a cold draw-off point of 0.07 l/s.
            Rohr(netz, pwc, 1, 0, 0, 1, 0, 3);
            netz.AddObject(Zapfstelle(new EinzelVerbraucherPwc(), pwc, 0.07), new PointWithMedium(1, 0, 3, pwc));
            Rohr(netz, pwc, 1, 0, 0, 2, 0, 0);
            var erwärmer = new SpeicherTrinkwasserErwärmerMitZirkulation();
            Medium(erwärmer.PwcEingangsBauteil.Anschlüsse, pwc);
            Medium(erwärmer.PwhAusgangsBauteil.Anschlüsse, pwh);
            Medium(erwärmer.PwhcEingangsBauteil.Anschlüsse, pwhc);
            // Three heater points: cold inlet at (2,0,0), hot outlet at (2,1,0) and circulation
            // inlet at (2,-1,0).
            netz.AddObject(erwärmer, new PointWithMedium(2, 0, 0, pwc), new PointWithMedium(2, 1, 0, pwh), new PointWithMedium(2, -1, 0, pwhc));
            Rohr(netz, pwh, 2, 1, 0, 4, 1, 0);
            // z = 0, 3, 6: three storeys, each a 3 m riser piece and a 1 m branch to a 0.15 l/s
            // hot draw-off at heights 3, 6 and 9.
            for (var z = 0; z < 9; z += 3)
            {
                Rohr(netz, pwh, 4, 1, z, 4, 1, z + 3);
                Rohr(netz, pwh, 4, 1, z + 3, 5, 1, z + 3);
                netz.AddObject(Zapfstelle(new EinzelVerbraucherPwh(), pwh, 0.15), new PointWithMedium(5, 1, z + 3, pwh));
            }
            // The riser continues 1 m past the top branch to z = 10, where the return begins.
            Rohr(netz, pwh, 4, 1, 9, 4, 1, 10);
            // Return path: across at the top, 10 m down, then towards the heater up to the pump at
            // x = 3.
            Rohr(netz, pwhc, 4, 1, 10, 4, -1, 10);
            Rohr(netz, pwhc, 4, -1, 10, 4, -1, 0);
            Rohr(netz, pwhc, 4, -1, 0, 3, -1, 0);
            var pumpe = new TrinkwasserPumpe();
            Medium(pumpe.Anschlüsse, pwhc);
            // The pump spans x = 3 to 2.5; its second point is where the check valve or the last
            // pipe starts.
            netz.AddObject(pumpe, new PointWithMedium(3, -1, 0, pwhc), new PointWithMedium(2.5, -1, 0, pwhc));
            if (mitRückflussverhinderer)
            {
                // A part that is passed in takes the place of the plain check valve; with
                // mitRückflussverhinderer false, neither is placed.
                rückflussverhinderer ??= new Rückflussverhinderer();
                Medium(rückflussverhinderer.Anschlüsse, pwhc);
                netz.AddObject(rückflussverhinderer, new PointWithMedium(2.5, -1, 0, pwhc), new PointWithMedium(2.2, -1, 0, pwhc));
            }
            // The last pipe starts at 2.2 after the check valve, or at 2.5 after the pump when
            // there is none, and ends at the heater's circulation inlet.
            Rohr(netz, pwhc, mitRückflussverhinderer ? 2.2 : 2.5, -1, 0, 2, -1, 0);
            // Joins the hot-water end and the start of the return at the top of the riser, closing
            // the circulation loop.
            netz.TryConnectMediaNodesAtPosition(new System.Windows.Media.Media3D.Point3D(4, 1, 10), pwh, pwhc);
            return netz;
        }

        /// <summary>
        /// Sets the medium, the flow in l/s and a minimum flow pressure of 1 bar; the cast to
        /// IEinzelVerbraucher reaches the interface's Merkmale.
        /// </summary>
        private static T Zapfstelle<T>(T zapfstelle, Medium medium, double lProS) where T : RohrnetzBauteil, IEinzelVerbraucher
        {
            Medium(zapfstelle.Anschlüsse, medium);
            ((IEinzelVerbraucher)zapfstelle).Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(lProS);
            ((IEinzelVerbraucher)zapfstelle).Merkmale.ZapfStelle.MindestFließDruck = Druck.FromBar(1);
            return zapfstelle;
        }

        // one copper series DN 12 to 40 (wall 1 mm); the test product data hold no tees and no insulation, which the
        // design reports as it does for any missing product
        private static IProductData Kupferrohre(out RohrOptions rohrOptions)
        {
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            // Pairs of nominal width and inner diameter in mm; the outer diameter is the inner
            // plus 2, so DN 25 is 26 mm inside and 28 mm outside, with a 1 mm wall on each side.
            var rohre = new[] { (12, 13.0), (15, 16.0), (20, 20.0), (25, 26.0), (32, 32.0), (40, 40.0) }.Select(r => new Rohr
            {
                Nennweite = r.Item1, Innendurchmesser = Durchmesser.FromMilliMeter(r.Item2), Aussendurchmesser = Durchmesser.FromMilliMeter(r.Item2 + 2),
                WanddickeRohr = Länge.FromMilliMeter(1), MittlereWärmeleitfähigkeitRohr = Talrovel.Common.Physics.Fluids.Kupfer.Wärmeleitfähigkeit,
                Rohrrauhigkeit = Länge.FromMilliMeter(0.0015), AllowedMedien = new HashSet<Medium>(), DatanormLink = new DatanormLink("TAL", "CU" + r.Item1)
            }).ToArray();
            // Each pipe can be fetched by its own link, and a request for any set of links returns
            // all six.
            foreach (var rohr in rohre)
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(rohr.DatanormLink)).Returns(rohr);
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // DefaultValue.Mock makes unset members return mocks rather than null, so the design
            // finds product repositories without products in them.
            var productData = new Mock<IProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            // A plain mock, so TryGetProduktfolge returns null for every call.
            productData.Setup(p => p.ProduktfolgeProvider).Returns(new Mock<IProduktfolgeProvider>().Object);
            // The pipe series is fixed to the six copper links in order of width.
            rohrOptions = new RohrOptions(new ConstRohrfolgeErmittler(new Produktfolge(rohre.Select(r => r.DatanormLink).ToList(), false, "Kupfer", "CU")), new NullRohrBiegeCenter());
            return productData.Object;
        }

        internal static ITrinkwasserAuslegungsErgebnis Berechne(TestNetzwerk netz, List<IMessage> meldungen)
        {
            // The product services are a recursive mock as well, so every service the design asks
            // for exists.
            var kern = new TrinkwasserRechenkern(new Bauteile(), Kupferrohre(out var rohrOptions), new Mock<IProductServices> { DefaultValue = DefaultValue.Mock }.Object, new Normvolumenströme());
            kern.PublishMessage += (sender, e) => meldungen.AddRange(e.Messages);
            var modell = kern.BerechneTeilstreckenModell(netz, Optionen, rohrOptions);
            // the rooms are at 20 °C (the option files give the ambient temperature per section type)
            foreach (var teilstrecke in modell.AlleTeilstrecken)
                teilstrecke.Merkmale.FestgelegteUmgebungsTemperatur = Temperatur.FromGradC(20);
            // Designed with the default drinking-water options and the same pipe options as the
            // section model.
            return (ITrinkwasserAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, TrinkwasserOptionenDefaults.Defaults, rohrOptions);
        }

        [Fact]
        public void The_kernel_sizes_a_riser_for_its_peak_flows_and_its_circulation_for_the_heat_losses()
        {
            var meldungen = new List<IMessage>();

            var ergebnis = Berechne(Steigleitung(mitRückflussverhinderer: true), meldungen);

            var teilstrecken = ergebnis.AlleTeilstrecken.Cast<TrinkwasserTeilstrecke>().ToArray();
            TrinkwasserTeilstreckenErgebnis Entnahme(TrinkwasserTeilstrecke ts) => ts.AuslegungsFall.GetTrinkwasserDaten();
            // DIN 1988-300, residential: the house connection carries 0.7 * (0.07 + 3 * 0.15)^0.48 - 0.13 l/s, the heater 0.45 l/s of draw-off
            var hausanschluss = teilstrecken.Single(ts => ts.Bauteile.OfType<StartBauteil>().Any());
            // 0.07 + 3 × 0.15 = 0.52 l/s of draw-off gives 0.7 × 0.52^0.48 − 0.13 ≈ 0.381 l/s,
            // which is sized to DN 15.
            Assert.Equal(0.7 * Math.Pow(0.52, 0.48) - 0.13, Entnahme(hausanschluss).Volumenstrom.Value.InLtrProSek, 6);
            Assert.Equal(15, hausanschluss.Rohr.Nennweite);
            // The three circulating hot-water sections, sorted by draw-off flow so that the first
            // one lies below all three floors.
            var steigleitung = teilstrecken.Where(ts => ts.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH && ts.IstZirkulierend).OrderByDescending(ts => Entnahme(ts).Volumenstrom.Value.InLtrProSek).ToArray();
            Assert.Equal(3, steigleitung.Length);
            // The lowest riser section carries all three hot draw-offs: 0.7 × 0.45^0.48 − 0.13 ≈
            // 0.347 l/s.
            Assert.Equal(0.7 * Math.Pow(0.45, 0.48) - 0.13, Entnahme(steigleitung[0]).Volumenstrom.Value.InLtrProSek, 6);
            // Every section that holds a draw-off point, cold or hot, gets the smallest width, DN
            // 12.
            Assert.All(teilstrecken.Where(ts => ts.Bauteile.OfType<IEinzelVerbraucher>().Any()), ts => Assert.Equal(12, ts.Rohr.Nennweite));

            // one loop: the riser and the return carry the same circulation flow, the water cools from 60 °C all the way round
            var anlage = Assert.Single(ergebnis.ZirkulationsAnlagen);
            Assert.Single(anlage.ZirkulationsKreise);
            // Circulation values come from the PwhZirkulation operating case, not from the
            // draw-off case read above.
            var zirkulation = teilstrecken.Where(ts => ts.IstZirkulierend).Select(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetTrinkwasserDaten()).ToArray();
            // Five circulating sections: the three hot-water riser sections counted above and two
            // more.
            Assert.Equal(5, zirkulation.Length);
            // Each of them carries the same 93.4 l/h to one decimal, about 0.026 l/s.
            Assert.All(zirkulation, d => Assert.Equal(93.4, d.Volumenstrom.Value.InLtrProH, 1));
            Assert.Equal(60, zirkulation.Max(d => d.EingangsTemperatur.Value.InGradC), 6);
            var rücklauf = teilstrecken.Single(ts => ts.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.PWH_C && ts.Bauteile.OfType<TrinkwasserPumpe>().Any());
            // The pump's return section leaves at 55 to 56 °C, a drop of about 4 to 5 K round the
            // loop.
            Assert.InRange(rücklauf.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation).GetTrinkwasserDaten().AusgangsTemperatur.Value.InGradC, 55, 56);
            Assert.Equal(12, rücklauf.Rohr.Nennweite);
            // The check valve placed in the return keeps this message from being published.
            Assert.DoesNotContain(meldungen, m => m.MessageId == "KeinRueckflussVerhinderer");
            // the return section ends in the heater's circulation inlet: no connection is reported as wired the wrong way
            Assert.DoesNotContain(meldungen, m => m.MessageId?.StartsWith("BauteilFalschAngeschlossen") == true);
        }

        [Fact]
        public void A_circulation_return_without_a_check_valve_is_reported()
        {
            var meldungen = new List<IMessage>();

            // Only the messages are checked; the design result is discarded.
            Berechne(Steigleitung(mitRückflussverhinderer: false), meldungen);

            // Exactly one such message is published, and it is at error level.
            Assert.Equal(MessageLevel.Error, Assert.Single(meldungen, m => m.MessageId == "KeinRueckflussVerhinderer").Level);
        }

        [Fact]
        public void A_section_fixed_to_a_type_the_user_cannot_choose_needs_no_drawn_type()
        {
            // A cold-water section with no parts, fixed by the user to the riser or drop type; no
            // drawn type is set on it.
            var steigleitung = new TrinkwasserTeilstrecke(new Einbauteil[0], Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC, null, null, null, null, null);
            steigleitung.Merkmale.FestgelegterTeilstreckenTyp = (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung;
            var kaltwasser = new TrinkwasserTeilstrecke(new Einbauteil[0], Talrovel.Common.Domaintypes.Hydraulik.Medium.PWC, null, null, null, null, null);
            kaltwasser.Merkmale.FestgelegterTeilstreckenTyp = (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.Kaltwasser;
            // Fixed as cold water but drawn as hot water: this conflict makes the second call
            // throw, even alongside the riser section that passed on its own.
            kaltwasser.Merkmale.TeilstreckenTypAusZeichnung = (TeilstreckenTyp)TeilstreckenTyp.Trinkwasser.Warmwasser;
            var regel = new TrinkwasserTeilstreckenEigenschaftenErmittlungsRegel();

            // Returning without an exception is the assertion.
            regel.ValidiereTeilstreckenTypen(new Teilstrecke[] { steigleitung });
            // a cold-water section drawn as hot water is still refused
            Assert.Throws<FatalServiceException>(() => regel.ValidiereTeilstreckenTypen(new Teilstrecke[] { steigleitung, kaltwasser }));
        }
}
}
