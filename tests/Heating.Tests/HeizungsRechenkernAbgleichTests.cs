/*
 * Builds a heating network fed by a heat generator, with an optional separate pump and a
 * thermostatic valve before each of the two radiators. It then runs the kernel's detection and
 * design on it, using mocked product data that add one valve series to the steel pipe series of
 * the design tests. Rohr, Heizkörper, ProductData, ProductServices and Temperaturen come from
 * HeizungsRechenkernAuslegungTests through the static using. Netz draws the geometry,
 * ProductDataMitVentilen extends the product data, and Berechne chains detection and design for
 * the three tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Xunit;
using static Heating.Tests.HeizungsRechenkernAuslegungTests;

namespace Heating.Tests
{
    /// <summary>
    /// The heating kernel (175) on a network fed by a heat generator: a separate pump in the supply,
    /// thermostatic valves before the two radiators, one valve series from test product data.
    /// </summary>
    public class HeizungsRechenkernAbgleichTests
    {
        // presetting 1 to 6 of the test valve series, Kv in m³/h at 2 K
        private static readonly (double Einstellung, double Kv)[] Kennlinie = { (1, 0.05), (2, 0.1), (3, 0.17), (4, 0.25), (5, 0.35), (6, 0.5) };

        /// <summary>
        /// Both connections are set to supply water, and the product line is fixed to "TV", the
        /// only id that the product line provider set up in ProductDataMitVentilen answers.
        /// </summary>
        private static void Ventil(TestNetzwerk netz, double x1, double y1, double x2, double y2)
        {
            var ventil = new StatischesThermostatventil();
            ventil.Anschluss1.Medium = ventil.Anschluss2.Medium = Medium.HeizwasserVorlauf;
            ventil.Merkmale.FestgelegteProduktfolgeId = "TV";
            netz.AddObject(ventil, new PointWithMedium(x1, y1, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x2, y2, 0, Medium.HeizwasserVorlauf));
        }

        /// <summary>
        /// The layout matches the design tests, except that the supply runs end 0.2 m short (5.8
        /// instead of 6, 2.8 instead of 3) so that a valve fills each gap up to its radiator's
        /// supply point. Return pipes lie at z = -0.5.
        /// </summary>
        internal static TestNetzwerk Netz(bool mitPumpe)
        {
            var netz = new TestNetzwerk();
            netz.AddObject(new WärmeErzeuger(), new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            if (mitPumpe)
                netz.AddObject(new HeizungsPumpe { Medium = Medium.HeizwasserVorlauf }, new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0.5, 0, 0, Medium.HeizwasserVorlauf));
            // With a pump the first pipe starts at the pump's outlet (x = 0.5); without one it
            // starts at the generator's supply point. Either way the supply stays connected from
            // the source onward.
            Rohr(netz, Medium.HeizwasserVorlauf, mitPumpe ? 0.5 : 0, 0, 0, 2, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 5.8, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 2, 2.8, 0);
            Ventil(netz, 5.8, 0, 6, 0);
            Ventil(netz, 2, 2.8, 2, 3);
            Heizkörper(netz, 6, 0, 1.5);
            Heizkörper(netz, 2, 3, 1.0);
            Rohr(netz, Medium.HeizwasserRücklauf, 6, 0, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 3, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 0, -0.5, 0, 0, -0.5);
            return netz;
        }

        /// <summary>
        /// Starts from the steel pipe data and adds a single mocked valve to the same repository
        /// and provider mocks, so pipe sizing behaves exactly as in the design tests.
        /// </summary>
        private static IProductData ProductDataMitVentilen(out RohrOptions rohrOptions)
        {
            var productData = ProductData(out rohrOptions);
            var link = new DatanormLink("TAL", "TV10");
            // Each presetting becomes a characteristic point with step 1; Kv values are turned
            // into KvWert by FromM3ProH and read back by InM3ProH.
            var kennlinie = new KennlinieFürEinstellbareVentile<KvWert>(
                Kennlinie.Select(p => new KennlinienPunkt { EinstellungNumerisch = p.Einstellung, SchritteEinstellung = 1, Value = p.Kv }).ToArray(), KvWert.FromM3ProH, kv => kv.InM3ProH);
            // no connection geometry (null): the valve fits the pipe without adapters
            var ventil = new Mock<IAufKvWertEinstellbaresVentil>();
            ventil.Setup(v => v.GetKvWertKennlinie(It.IsAny<double?>())).Returns(kennlinie);
            // The valve answers 200 hPa as maximum pressure loss and the characteristic curve for
            // any presetting argument.
            ventil.Setup(v => v.GetMaximalerDruckVerlust(It.IsAny<double?>())).Returns(DruckVerlust.FromHPa(200));
            ventil.Setup(v => v.Nennweite).Returns(10);
            ventil.Setup(v => v.DatanormLink).Returns(link);
            // Mock.Get only works because ProductData handed out a Moq object; the setups added
            // here extend that same mock.
            var technischeDaten = Mock.Get(productData.TechnischeDatenRepository);
            technischeDaten.Setup(t => t.GetProdukte<IAufKvWertEinstellbaresVentil>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(new[] { ventil.Object });
            technischeDaten.Setup(t => t.GetProdukt<IAufKvWertEinstellbaresVentil>(link)).Returns(ventil.Object);
            // Any link and any third argument with product line id "TV" yields a series whose only
            // link is the mocked valve's.
            Mock.Get(productData.ProduktfolgeProvider).Setup(p => p.TryGetProduktfolge(It.IsAny<DatanormLink>(), "TV", It.IsAny<string>()))
                .Returns(new Produktfolge(new[] { link }, false, "Thermostatventile", "TV"));
            return productData;
        }

        /// <summary>
        /// Detection runs with no symbol mappings, and design runs with the default calculation
        /// options, with only the temperatures replaced by the 70/50 °C set. The handler appends
        /// messages as they are published, so the list keeps them even when a step throws.
        /// </summary>
        internal static IHeizungsAuslegungsErgebnis Berechne(TestNetzwerk netz, List<IMessage> veröffentlicht)
        {
            var kern = new HeizungsRechenkern(new Mock<IComponentRepository>().Object, ProductDataMitVentilen(out var rohrOptions), ProductServices());
            kern.PublishMessage += (s, e) => veröffentlicht.AddRange(e.Messages);
            var modell = kern.BerechneTeilstreckenModell(netz, new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], false), null);
            var d = HeizungsOptionenDefaults.Defaults.HeizungsBerechnungsOptionen;
            var berechnung = new HeizungsBerechnungsOptionen(d.DimensioningOptions, d.AbgleichOptions, Temperaturen, d.TrinkwasserErwärmungsOptionen, d.HeizungsBauteilEigenschaftenOptionen);
            return (IHeizungsAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, berechnung, rohrOptions);
        }

        [Fact]
        public void GeneratorNetworkIsBalancedByThePresettingsOfItsThermostaticValves()
        {
            // the generator joins supply and return inside itself: the detection takes that for no ring of the network
            var ergebnis = Berechne(Netz(mitPumpe: true), new List<IMessage>());
            // The valve is found through its supply section's heating mass flow within 1 kg/h. 1.5
            // kW over 20 K gives 1.5 / (4.19 · 20) kg/s ≈ 64.4 kg/h, and 1.0 kW gives ≈ 43.0 kg/h.
            // Single requires exactly one such section and one valve in it.
            StatischesThermostatventil Ventil(double kgProH) => ergebnis.AlleTeilstrecken
                .Single(ts => ts.Medium == Medium.HeizwasserVorlauf && Math.Abs(ts.AuslegungsFall.GetHeizungsDaten().TeilstreckenMassenströme.MassenstromHeizung.InKgProH - kgProH) < 1)
                .Einbauteile.OfType<StatischesThermostatventil>().Single();
            // The 1.5 kW radiator at x = 6 lies at the end of the longer circuit (6 m of supply
            // against 5 m).
            var fern = Ventil(64.4);
            var nah = Ventil(43.0);

            // the valve of the worst circuit takes the 50 hPa minimum: Kv 0.29, the next presetting up is 5 (Kv 0.35)
            Assert.InRange(fern.KvSollWert.Value.InM3ProH, 0.28, 0.30);
            // 64.4 kg/h is about 0.066 m³/h. With Kv = V / √(Δp in bar), 50 hPa (0.05 bar) gives
            // 0.066 / 0.224 ≈ 0.29. That lies between 0.25 (presetting 4) and 0.35 (presetting 5).
            Assert.Equal(5, fern.VentilEinstellung.EinstellungNumerisch);
            Assert.Equal(0.35, fern.KvIstWert.Value.InM3ProH, 6);
            // the nearer radiator's valve throttles the difference of the two circuits' losses: Kv 0.23, presetting 4
            Assert.InRange(nah.KvSollWert.Value.InM3ProH, 0.22, 0.235);
            // 0.23 lies between 0.17 (presetting 3) and 0.25 (presetting 4), so the next step up
            // is 4.
            Assert.Equal(4, nah.VentilEinstellung.EinstellungNumerisch);

            // the pump duty: the generator's flow (107.4 kg/h at 70 °C) against the worst circuit with its valve set
            var netz = Assert.Single(ergebnis.ThermischeVerteilsysteme.SelectMany(t => t.HydraulischeNetze));
            // 107.4 kg/h at about 978 kg/m³ (water at 70 °C) is about 110 l/h.
            Assert.InRange(netz.BetriebsPunkt.Volumenstrom.InLtrProH, 108, 111);
            var kreise = ergebnis.HydraulischeKreise.ToArray();
            // The worst circuit is taken as the one with the largest pipe friction. Its friction
            // plus its single resistances without zeta values must equal the pump head to six
            // decimals.
            var ungünstigster = kreise.OrderByDescending(k => k.DruckVerlustAusRohrreibung.InHPa).First();
            Assert.Equal(ungünstigster.DruckVerlustAusRohrreibung.InHPa + ungünstigster.DruckVerlustEinzelwiderständeOhneZetaWerte.InHPa, netz.BetriebsPunkt.DruckVerlust.InHPa, 6);
            // At the set Kv of 0.35 the far valve loses (0.066 / 0.35)² bar ≈ 35 hPa. With the
            // circuit's pipe friction added, the pump head lands near 42 hPa.
            Assert.InRange(netz.BetriebsPunkt.DruckVerlust.InHPa, 40, 44);
            // No circuit may need more than the pump delivers; 1e-6 hPa allows for rounding.
            Assert.All(kreise, k => Assert.True(k.DruckVerlustAusRohrreibung.InHPa + k.DruckVerlustEinzelwiderständeOhneZetaWerte.InHPa <= netz.BetriebsPunkt.DruckVerlust.InHPa + 1e-6));
        }

        [Fact]
        public void AHeadOfTheValvesMakerFitsWhateverTheCaseOfItsMakerId()
        {
            var ergebnis = Berechne(Netz(mitPumpe: true), new List<IMessage>());
            var ventile = ergebnis.AlleTeilstrecken.SelectMany(ts => ts.Einbauteile).OfType<StatischesThermostatventil>().ToArray();

            // the valves are sized from the series of maker "TAL"; one head is of that maker, written "Tal", the other of another maker
            ventile[0].ThermostatKopf = new DatanormLink("Tal", "TK1");
            ventile[1].ThermostatKopf = new DatanormLink("DAN", "TK2");
            var messages = new VentilThermostatkopfKombinationValidierungsRegel().Execute(ergebnis).ToArray();

            var fehler = Assert.Single(messages);
            Assert.Equal("HZ_ThermostatkopfPasstNichtZumVentil", fehler.MessageId);
            Assert.Equal(MessageLevel.Error, fehler.Level);
        }

        [Fact]
        public void GeneratorWithoutPumpIsReportedAndStopsTheDetection()
        {
            var veröffentlicht = new List<IMessage>();

            // Record.Exception captures the throw instead of failing the test, so the published
            // messages can be checked afterwards.
            var ex = Record.Exception(() => Berechne(Netz(mitPumpe: false), veröffentlicht));

            // each of the two circuits is reported; the exception carries the last message
            Assert.IsType<Talrovel.Core.Hydraulic.Services.Exceptions.FatalServiceException>(ex);
            // Error and any higher level are counted.
            var fehler = veröffentlicht.Where(m => m.Level >= MessageLevel.Error).ToArray();
            Assert.Equal(2, fehler.Length);
            Assert.All(fehler, m => Assert.Equal(ex.Message, m.Text));
            // The shared text is the one DitaTextFactory builds for exactly one pump per hydraulic
            // circuit.
            Assert.Equal(DitaTextFactory.GenauEinePumpeProHydraulischemKreis().Text, ex.Message);
        }
    }
}
