/*
 * Builds a small heating network by hand, runs it through HeizungsRechenkern to get a design
 * result, and checks what ResultConverter.CreateHeatingCalculationResult makes of it: sections,
 * flowpaths, components and messages. Berechne is the shared setup, and its out parameters hand
 * the product data, the published messages and the calculation options on to the converter
 * together with the result. Product data are mocked so that only three steel pipes exist and every
 * tee lookup fails, which lets the run finish while producing a known pair of messages. The
 * optional consumer argument replaces the 1.0 kW radiator, so one network serves all three tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Api.Hydraulic.Common.Components.Heizung.Verbraucher;
using Talrovel.Api.Hydraulic.Trade.Heating;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Xunit;
using PipeSegment = Talrovel.Core.Hydraulic.Bauteile.Einbauteile.PipeSegment;

namespace Converters.Tests
{
    public class HeatingResultConverterTests
    {
        /// <summary>
        /// Supply pipes are drawn at z = 0 and return pipes at z = -0.5, the heights of the supply
        /// and return connections of the transfer point and the radiators.
        /// </summary>
        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2) =>
            netz.AddObject(new PipeSegment { Medium = medium }, new PointWithMedium(x1, y1, z1, medium), new PointWithMedium(x2, y2, z2, medium));

        /// <summary>
        /// The supply connection sits at (x, y, 0) and the return connection 0.5 below it, matching
        /// the two pipe levels used in Berechne.
        /// </summary>
        private static void Heizkörper(TestNetzwerk netz, double x, double y, double kW)
        {
            var heizkörper = new HeizKörper();
            heizkörper.Merkmale.Leistung = Leistung.FromKW(kW);
            netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x, y, -0.5, Medium.HeizwasserRücklauf));
        }

        // A transfer point feeds two radiators (1.5 kW at 6 m, 1.0 kW at 3 m, or there another 1.0 kW consumer); one steel pipe series DN 10 to 20.
        private static IHeizungsAuslegungsErgebnis Berechne(out IProductData productData, out List<IMessage> meldungen, out HeizungsBerechnungsOptionen berechnung,
            Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermischerVerbraucher verbraucher = null)
        {
            // Supply runs 2 m from the transfer point to a branch at (2, 0), then 4 m to the
            // radiator at (6, 0) and 3 m to the consumer at (2, 3). The circuits are therefore 2 +
            // 4 + 4 + 2 = 12 m and 2 + 3 + 3 + 2 = 10 m long.
            var netz = new TestNetzwerk();
            netz.AddObject(new HeizungsAnfangsÜbergabePunkt(), new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 0, 2, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 6, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 2, 3, 0);
            Heizkörper(netz, 6, 0, 1.5);
            // A passed consumer gets the same 1.0 kW as the default radiator, so the total load
            // stays at 2.5 kW in every test.
            if (verbraucher != null)
            {
                verbraucher.Merkmale.Leistung = Leistung.FromKW(1.0);
                netz.AddObject(verbraucher, new PointWithMedium(2, 3, 0, Medium.HeizwasserVorlauf), new PointWithMedium(2, 3, -0.5, Medium.HeizwasserRücklauf));
            }
            else
            {
                Heizkörper(netz, 2, 3, 1.0);
            }
            // The return pipes mirror the supply ones and meet again at (2, 0, -0.5), which makes
            // a second branch point besides the supply one.
            Rohr(netz, Medium.HeizwasserRücklauf, 6, 0, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 3, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 0, -0.5, 0, 0, -0.5);

            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            var links = new List<DatanormLink>();
            var rohre = new List<IRohr>();
            // Each size is registered under its own link, so single lookups find it, while the
            // bulk lookup on the next setup returns all three. The first test expects every
            // section at DN 10, the smallest size.
            foreach (var (dn, di) in new[] { (10, 12.5), (15, 16.0), (20, 21.6) })
            {
                var link = new DatanormLink("TAL", "ST" + dn);
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(di), Aussendurchmesser = Durchmesser.FromMilliMeter(di + 4),
                    Rohrrauhigkeit = Länge.FromMilliMeter(0.045), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                links.Add(link);
                rohre.Add(rohr);
            }
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // DefaultValue.Mock makes unset mockable properties return mocks instead of null, so
            // calls into parts of the product data that the test does not configure still get an
            // object.
            var productDataMock = new Mock<IProductData> { DefaultValue = DefaultValue.Mock };
            productDataMock.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productDataMock.Setup(p => p.ProduktfolgeProvider).Returns(new Mock<IProduktfolgeProvider>().Object);
            productData = productDataMock.Object;
            // Every section is sized from this single series made of the three links above, so no
            // other pipe can be chosen.
            var rohrOptions = new RohrOptions(new ConstRohrfolgeErmittler(new Produktfolge(links, false, "Stahl", "ST")), new NullRohrBiegeCenter());
            // the test product data hold no tees: each tee is reported, the run goes on
            var verzweigungen = new Mock<IVerzweigungsBauteilProduktErmittlungsService>();
            // Any request for a three-way branch product throws, whatever its arguments. The
            // network has two branch points, one at (2, 0) on each level, which is why two
            // ProduktFuerBauteilKannNichtErmitteltWerden messages are expected.
            verzweigungen.Setup(v => v.GetProdukt<IVerzweigungMit3AnschlüssenProdukt>(It.IsAny<VerzweigungsBauteilTyp>(), It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IGeometrieAnschlussDaten>(),
                    It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IEnumerable<DatanormLink>>(), It.IsAny<Winkel?>(), It.IsAny<bool?>(), It.IsAny<bool?>(), It.IsAny<double?>()))
                .Throws(new ProduktNotFoundException("T-Stück"));
            var productServices = new Mock<IProductServices> { DefaultValue = DefaultValue.Mock };
            productServices.Setup(p => p.VerzweigungsBauteilProduktErmittlungsService).Returns(verzweigungen.Object);

            var kern = new HeizungsRechenkern(new Mock<IComponentRepository>().Object, productData, productServices.Object);
            var veröffentlicht = new List<IMessage>();
            // The handler is attached before either calculation step, so the list collects the
            // messages of model building as well as those of the design.
            kern.PublishMessage += (s, e) => veröffentlicht.AddRange(e.Messages);
            // The section model built from the drawn network is the input that
            // BerechneAuslegungsErgebnis needs.
            var modell = kern.BerechneTeilstreckenModell(netz, new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], false), null);
            var d = HeizungsOptionenDefaults.Defaults.HeizungsBerechnungsOptionen;
            // Only the system temperatures differ from the defaults. The first pair, 70 °C supply
            // and 50 °C return, is what the radiators and the hot water heater report later; the
            // other six values are not checked.
            var temperaturen = new HeizungsSystemTemperaturOptionen(Temperatur.FromGradC(70), Temperatur.FromGradC(50), Temperatur.FromGradC(55), Temperatur.FromGradC(45),
                Temperatur.FromGradC(6), Temperatur.FromGradC(12), Temperatur.FromGradC(8), Temperatur.FromGradC(14));
            berechnung = new HeizungsBerechnungsOptionen(d.DimensioningOptions, d.AbgleichOptions, temperaturen, d.TrinkwasserErwärmungsOptionen, d.HeizungsBauteilEigenschaftenOptionen);
            meldungen = veröffentlicht;
            return (IHeizungsAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, berechnung, rohrOptions);
        }

        [Fact]
        public void HeatingResultHoldsSectionsFlowpathsComponentsAndMessages()
        {
            var ergebnis = Berechne(out var productData, out var meldungen, out var berechnung);

            var result = Talrovel.Core.Hydraulic.ResultConverter.ResultConverter.CreateHeatingCalculationResult(ergebnis, productData, productData.TechnischeDatenRepository,
                new Mock<IMaterialRepository>().Object, meldungen, new Mock<IReadOnlyAktiveProduktfolgenRepository>().Object, berechnung,
                new Mock<IGefiltertesPickerDataRepository>().Object, "Projekt 1");

            // one section per calculated section, one component per component of the result, every message
            var sections = result.Sections.Cast<HeatingSection>().ToArray();
            // Six sections, one for each drawn pipe: three supply and three return.
            Assert.Equal(6, sections.Length);
            Assert.Equal(3, sections.Count(s => s.Medium == Talrovel.Api.Hydraulic.Common.Medium.VL));
            Assert.All(sections, s => Assert.Equal(10, s.Nennweite));
            // With a 20 K spread the flows scale with power: 1.0 kW gives 43.0 and 1.5 kW gives
            // 64.4, and the shared return pipe from (2, 0) to the transfer point carries their
            // sum, 107.4.
            Assert.Equal(new[] { 43.0, 64.4, 107.4 }, sections.Where(s => s.Medium == Talrovel.Api.Hydraulic.Common.Medium.RL).Select(s => Math.Round(s.Massenstrom, 1)).OrderBy(m => m));
            Assert.Equal(ergebnis.Bauteile.Count(), result.Components.Length);
            Assert.Equal(6, result.Components.OfType<Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken.PipeSegment>().Count());
            // Ordering by power makes index 1 the 1.5 kW radiator at (6, 0), whose circuit is the
            // 12 m one.
            var heizkörper = result.Components.OfType<Heizkörper>().OrderBy(h => h.Leistung).ToArray();
            Assert.Equal(new[] { 1000.0, 1500.0 }, heizkörper.Select(h => h.Leistung));
            Assert.Equal(64.4, heizkörper[1].Massenstrom, 1);
            Assert.Equal(12, heizkörper[1].GesamtFließwegLänge, 6);
            Assert.Equal(70, heizkörper[1].VorlaufTemperatur, 6);
            Assert.Equal(50, heizkörper[1].RücklaufTemperatur, 6);
            // Ten messages in all; only the two tee failures are identified by their id.
            Assert.Equal(10, result.Messages.Length);
            Assert.Equal(2, result.Messages.Count(m => (string)m.MessageTypeId == "ProduktFuerBauteilKannNichtErmitteltWerden"));
            Assert.Equal("Projekt 1", result.UserData);

            // each radiator's circuit is a circulating flowpath over its four sections; the pump covers the longer one (12 m), the shorter keeps the rest
            var flowpaths = result.Flowpaths.Cast<HeatingCirculatingFlowpath>().OrderByDescending(f => (double)f.LengthInMeters).ToArray();
            // Flowpaths are sorted longest first, so index 0 is the 12 m circuit to the 1.5 kW
            // radiator.
            Assert.Equal(new[] { 12.0, 10.0 }, flowpaths.Select(f => (double)f.LengthInMeters));
            Assert.All(flowpaths, f => Assert.Equal(4, f.SectionIds.Length));
            Assert.InRange(flowpaths[0].PumpenDruck, 6, 7.5);
            // On the longest path the pump pressure equals the pipe friction, so nothing is left
            // over. The shorter path keeps the pump pressure minus its own friction as residual
            // pressure.
            Assert.Equal(flowpaths[0].PumpenDruck, flowpaths[0].SummeDruckverlustAusRohrreibung, 6);
            Assert.Equal(0, flowpaths[0].Restdruck, 6);
            Assert.Equal(flowpaths[0].PumpenDruck - flowpaths[1].SummeDruckverlustAusRohrreibung, flowpaths[1].Restdruck, 6);
        }

        [Fact]
        public void ANonFlowedBufferTankReportsItsTotalReturnAndSupplyLengths()
        {
            // A non-flowed buffer tank takes the place of the radiator at (2, 3).
            var ergebnis = Berechne(out var productData, out var meldungen, out var berechnung, new Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.PufferspeicherNichtDurchflossen());

            var result = Talrovel.Core.Hydraulic.ResultConverter.ResultConverter.CreateHeatingCalculationResult(ergebnis, productData, productData.TechnischeDatenRepository,
                new Mock<IMaterialRepository>().Object, meldungen, new Mock<IReadOnlyAktiveProduktfolgenRepository>().Object, berechnung,
                new Mock<IGefiltertesPickerDataRepository>().Object, "Projekt 1");

            // 2 m + 3 m out to the tank and the same back
            var puffer = Assert.Single(result.Components.OfType<PufferspeicherNichtDurchflossen>());
            // The tank at (2, 3) is reached by 2 + 3 = 5 m of supply, returns over 5 m, and so
            // reports 10 m in total.
            Assert.Equal(new[] { 10.0, 5.0, 5.0 }, new[] { puffer.GesamtFließwegLänge, puffer.RücklaufFließwegLänge, puffer.VorlaufFließwegLänge });
        }

        [Fact]
        public void AHotWaterHeaterReportsItsSupplyAndReturnTemperatures()
        {
            // A hot water heater takes the (2, 3) position; its temperatures come from the 70/50
            // °C pair in the options set up in Berechne.
            var ergebnis = Berechne(out var productData, out var meldungen, out var berechnung, new Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.TrinkwasserErwärmerHeizung());

            var result = Talrovel.Core.Hydraulic.ResultConverter.ResultConverter.CreateHeatingCalculationResult(ergebnis, productData, productData.TechnischeDatenRepository,
                new Mock<IMaterialRepository>().Object, meldungen, new Mock<IReadOnlyAktiveProduktfolgenRepository>().Object, berechnung,
                new Mock<IGefiltertesPickerDataRepository>().Object, "Projekt 1");

            var erwärmer = Assert.Single(result.Components.OfType<Trinkwassererwärmerheizung>());
            Assert.Equal(new[] { 70.0, 50.0 }, new[] { erwärmer.VorlaufTemperatur, erwärmer.RücklaufTemperatur });
        }
    }
}
