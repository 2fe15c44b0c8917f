/*
 * Runs the heating kernel's detection and design on a drawn network: a transfer point at the
 * origin feeds two radiators through a branch at x = 2. The design uses default calculation
 * options with 70/50 °C temperatures, Moq product data holding one steel pipe series, and a
 * branch-product service that finds no tees. The helpers are internal static, so the balancing
 * tests reuse them through a static using. The test checks circuit count, flow directions, mass
 * flows, pipe sizes, pump head and residual pressures, and the tee reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating kernel's full run (175) on a drawn network: a transfer point with its pump feeds
    /// two radiators; detection, then the design with one steel pipe series from test product data.
    /// </summary>
    public class HeizungsRechenkernAuslegungTests
    {
        /// <summary>
        /// The first pair, 70 and 50 °C, gives the 20 K spread behind the mass flows asserted
        /// below; the remaining six values are passed by position as they stand.
        /// </summary>
        internal static readonly HeizungsSystemTemperaturOptionen Temperaturen = new HeizungsSystemTemperaturOptionen(
            Temperatur.FromGradC(70), Temperatur.FromGradC(50), Temperatur.FromGradC(55), Temperatur.FromGradC(45),
            Temperatur.FromGradC(6), Temperatur.FromGradC(12), Temperatur.FromGradC(8), Temperatur.FromGradC(14));

        /// <summary>
        /// Coordinates are in metres, as the lengths of 2, 3 and 4 m looked up in the test show.
        /// Both ends carry the pipe's medium.
        /// </summary>
        internal static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            var rohr = new PipeSegment { Medium = medium };
            netz.AddObject(rohr, new PointWithMedium(x1, y1, z1, medium), new PointWithMedium(x2, y2, z2, medium));
        }

        /// <summary>
        /// The radiator bridges the two levels: its supply connection sits at z = 0 and its return
        /// connection 0.5 m below at the same x and y.
        /// </summary>
        internal static void Heizkörper(TestNetzwerk netz, double x, double y, double kW)
        {
            var heizkörper = new HeizKörper();
            heizkörper.Merkmale.Leistung = Leistung.FromKW(kW);
            netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x, y, -0.5, Medium.HeizwasserRücklauf));
        }

        /// <summary>
        /// Section lengths are chosen so that medium plus length picks one section: supply trunk 2
        /// m, return branches 4 m (to x = 6) and 3 m (to y = 3).
        /// </summary>
        private static TestNetzwerk Netz()
        {
            var netz = new TestNetzwerk();
            netz.AddObject(new HeizungsAnfangsÜbergabePunkt(), new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 0, 2, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 6, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 2, 3, 0);
            Heizkörper(netz, 6, 0, 1.5);
            Heizkörper(netz, 2, 3, 1.0);
            Rohr(netz, Medium.HeizwasserRücklauf, 6, 0, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 3, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 0, -0.5, 0, 0, -0.5);
            return netz;
        }

        // one steel pipe series DN 10 to 40; its links are what the pipe series finder hands the sizing
        private static readonly (int Dn, double Di)[] Rohrreihe = { (10, 12.5), (15, 16.0), (20, 21.6), (25, 27.2), (32, 35.9), (40, 41.8) };

        /// <summary>
        /// Each nominal size gets its own link and pipe: outer diameter is inner plus 4 mm,
        /// roughness is 0.045 mm, and the allowed media set is empty. The RohrOptions handed out
        /// through the out parameter must go into the design call alongside this product data.
        /// </summary>
        internal static IProductData ProductData(out RohrOptions rohrOptions)
        {
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            var links = new List<DatanormLink>();
            var rohre = new List<IRohr>();
            foreach (var (dn, di) in Rohrreihe)
            {
                // For example DN 15 becomes the link "ST15" of maker "TAL".
                var link = new DatanormLink("TAL", "ST" + dn);
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(di), Aussendurchmesser = Durchmesser.FromMilliMeter(di + 4),
                    Rohrrauhigkeit = Länge.FromMilliMeter(0.045), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
                // Each iteration adds its own setup matched on that iteration's link, so a lookup
                // of a single link returns the pipe of that size, both as IRohr and as IProdukt.
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(link)).Returns(rohr);
                links.Add(link);
                rohre.Add(rohr);
            }
            // Whatever links are asked for, all six pipes are returned.
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // With DefaultValue.Mock, any member not set up returns another mock rather than null,
            // so the kernel can call services this test never configures.
            var productData = new Mock<IProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            // no insulation series: the insulation rule reports for each section that none fits
            productData.Setup(p => p.ProduktfolgeProvider).Returns(new Mock<IProduktfolgeProvider>().Object);
            // The constant finder always returns the full series "Stahl"/"ST"; no pipe bending is
            // supplied.
            rohrOptions = new RohrOptions(new ConstRohrfolgeErmittler(new Produktfolge(links, false, "Stahl", "ST")), new NullRohrBiegeCenter());
            return productData.Object;
        }

        // the test product data hold no tees: the tee lookup reports it, as it does for a missing product
        internal static IProductServices ProductServices()
        {
            // Any request for a three-way branch product, whatever its arguments, throws
            // ProduktNotFoundException.
            var verzweigungen = new Mock<IVerzweigungsBauteilProduktErmittlungsService>();
            verzweigungen.Setup(v => v.GetProdukt<IVerzweigungMit3AnschlüssenProdukt>(It.IsAny<VerzweigungsBauteilTyp>(), It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IGeometrieAnschlussDaten>(),
                    It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IGeometrieAnschlussDaten>(), It.IsAny<IEnumerable<DatanormLink>>(), It.IsAny<Winkel?>(), It.IsAny<bool?>(), It.IsAny<bool?>(), It.IsAny<double?>()))
                .Throws(new ProduktNotFoundException("T-Stück"));
            var productServices = new Mock<IProductServices> { DefaultValue = DefaultValue.Mock };
            productServices.Setup(p => p.VerzweigungsBauteilProduktErmittlungsService).Returns(verzweigungen.Object);
            return productServices.Object;
        }

        [Fact]
        public void DesignSizesThePipesFromTheRadiatorLoadsAndSetsThePumpHeadForTheWorstCircuit()
        {
            var kern = new HeizungsRechenkern(new Mock<IComponentRepository>().Object, ProductData(out var rohrOptions), ProductServices());
            var veröffentlicht = new List<IMessage>();
            kern.PublishMessage += (s, e) => veröffentlicht.AddRange(e.Messages);
            // Detection runs without symbol-to-prefix mappings; its result feeds the design below.
            var modell = kern.BerechneTeilstreckenModell(Netz(), new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], false), null);

            var d = HeizungsOptionenDefaults.Defaults.HeizungsBerechnungsOptionen;
            // Only the temperatures differ from the defaults.
            var berechnung = new HeizungsBerechnungsOptionen(d.DimensioningOptions, d.AbgleichOptions, Temperaturen, d.TrinkwasserErwärmungsOptionen, d.HeizungsBauteilEigenschaftenOptionen);
            var ergebnis = (IHeizungsAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, berechnung, rohrOptions);

            // the return sections flow from the radiators back to the source: each radiator's supply and return form one circuit
            var kreise = ergebnis.HydraulischeKreise.ToArray();
            Assert.Equal(2, kreise.Length);
            Assert.All(ergebnis.AlleTeilstrecken.Where(ts => ts.Medium == Medium.HeizwasserRücklauf), ts => Assert.Equal(Fließrichtung.VonEndeNachStart, ts.AuslegungsFließrichtung));

            // A section is picked by medium and length within 1e-6 m; Single fails if none or
            // several match.
            HeizungsTeilstreckenErgebnis Daten(Medium medium, double länge) => ergebnis.AlleTeilstrecken.Single(ts => ts.Medium == medium && Math.Abs(ts.Länge.InMeter - länge) < 1e-6).AuslegungsFall.GetHeizungsDaten();
            // 2.5 kW over 70/50 °C: 107 kg/h from the source; 1.5 kW and 1.0 kW to the radiators, the same in supply and return
            Assert.InRange(Daten(Medium.HeizwasserVorlauf, 2).TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 106, 109);
            Assert.InRange(Daten(Medium.HeizwasserRücklauf, 4).TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 63.5, 65.5);
            Assert.InRange(Daten(Medium.HeizwasserRücklauf, 3).TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 42, 44);

            // every pipe is sized to the smallest size that keeps R within the default 1 hPa/m: DN 10 (12.5 mm) carries 107 kg/h at about 0.25 m/s
            Assert.All(ergebnis.AlleTeilstrecken, ts => Assert.Equal(10, ts.Rohr.Nennweite));
            var hauptleitung = Daten(Medium.HeizwasserVorlauf, 2).VolumenstromAbhängigeDaten;
            // The 12.5 mm bore has an area of about 1.23e-4 m². 107.4 kg/h at about 978 kg/m³ is
            // about 3.05e-5 m³/s, which gives ≈ 0.25 m/s.
            Assert.InRange(hauptleitung.MittlereFließGeschwindigkeit.InMeterProSec, 0.24, 0.26);
            Assert.InRange(hauptleitung.Rwert.InHPaProM, 0.8, 1.0);

            // the pump covers the longer circuit (to the radiator 6 m away) in full; the shorter one keeps the difference as residual pressure
            var ungünstigster = kreise.Single(k => k.Restdruck.InHPa < 1e-6);
            var zweiter = kreise.Single(k => k != ungünstigster);
            Assert.Equal(ungünstigster.DruckVerlustAusRohrreibung.InHPa, ungünstigster.PumpenDruck.InHPa, 6);
            Assert.InRange(ungünstigster.PumpenDruck.InHPa, 6, 7.5);
            Assert.Equal(ungünstigster.PumpenDruck.InHPa, zweiter.PumpenDruck.InHPa, 6);
            // The residual pressure is the shared pump head minus the circuit's own pipe friction.
            Assert.Equal(ungünstigster.PumpenDruck.InHPa - zweiter.DruckVerlustAusRohrreibung.InHPa, zweiter.Restdruck.InHPa, 6);

            // the test product data hold no tees: each tee is reported, the run goes on
            Assert.Equal(2, veröffentlicht.Count(m => m.MessageId == "ProduktFuerBauteilKannNichtErmitteltWerden"));
        }
    }
}
