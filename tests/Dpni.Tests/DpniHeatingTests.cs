/*
 * Tests the heating trade through a subclass that is its own converter. Any document given to
 * SetNetwork becomes the code-built network of Netz: a transfer point, supply and return mains
 * with a tee 2 m out, a 1.5 kW radiator at 6 m and a radiator of adjustable output 3 m off the
 * tee. ProductData mocks one pre-insulated steel series with a tee and a group per heating section
 * symbol, in a temporary program data folder that Dispose deletes. Gewerk joins product data,
 * SetOptions and a one-component document. The tests check flows and sizes, the result handed on,
 * the saved result and the licence check. The network conversion tests also use ProductData and
 * SetOptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Moq;
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Calculation.Document.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using Xunit;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Dpni.Tests
{
    /// <summary>
    /// The heating trade (103's <see cref="DpniHeating"/>) on the heating kernel: a transfer point feeds two radiators;
    /// the trade captures the network and designs it with its options and its filtered product data (one steel pipe
    /// series, active for every heating section type). The trade here takes the network built in code as its
    /// converter's result.
    /// </summary>
    public class DpniHeatingTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance; ProductData creates and fills it and Dispose
        /// deletes it with everything in it.
        /// </summary>
        private readonly string _programData = Path.Combine(Path.GetTempPath(), "dpni-heating-" + Guid.NewGuid().ToString("N"));

        private sealed class Heizung : DpniHeating, IUpwPipeworkConverter
        {
            public Heizung(DpniProductData productData, LicenseMode licenseMode) : base(productData, productData.ProductDataPath, licenseMode, AppDomain.CurrentDomain.BaseDirectory) { }

            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            /// <summary>The output of the radiator 3 m off the main.</summary>
            public double KleinerHeizkörper { get; set; } = 1.0;

            /// <summary>
            /// The document is ignored; the network is built with the current radiator output, so
            /// KleinerHeizkörper must be set before SetNetwork, as the initializer in Gewerk does.
            /// </summary>
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => Netz(KleinerHeizkörper);
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        private static void Rohr(TestNetzwerk netz, Medium medium, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            // Both end points carry the pipe's medium.
            netz.AddObject(new PipeSegment { Medium = medium }, new PointWithMedium(x1, y1, z1, medium), new PointWithMedium(x2, y2, z2, medium));
        }

        private static void Heizkörper(TestNetzwerk netz, double x, double y, double kW)
        {
            var heizkörper = new HeizKörper();
            heizkörper.Merkmale.Leistung = Leistung.FromKW(kW);
            // Supply connection at z 0 and return at z −0.5, the heights of the supply and return
            // mains.
            netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, Medium.HeizwasserVorlauf), new PointWithMedium(x, y, -0.5, Medium.HeizwasserRücklauf));
        }

        /// <summary>
        /// Supply runs from the transfer point to the tee at (2,0,0), on 4 m to the first radiator
        /// and 3 m up to the second; the return mirrors this at z −0.5. The resulting six pipes
        /// match the six sections the result test expects.
        /// </summary>
        private static TestNetzwerk Netz(double kleinerHeizkörper)
        {
            var netz = new TestNetzwerk();
            netz.AddObject(new HeizungsAnfangsÜbergabePunkt(), new PointWithMedium(0, 0, 0, Medium.HeizwasserVorlauf), new PointWithMedium(0, 0, -0.5, Medium.HeizwasserRücklauf));
            Rohr(netz, Medium.HeizwasserVorlauf, 0, 0, 0, 2, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 6, 0, 0);
            Rohr(netz, Medium.HeizwasserVorlauf, 2, 0, 0, 2, 3, 0);
            Heizkörper(netz, 6, 0, 1.5);
            Heizkörper(netz, 2, 3, kleinerHeizkörper);
            Rohr(netz, Medium.HeizwasserRücklauf, 6, 0, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 3, -0.5, 2, 0, -0.5);
            Rohr(netz, Medium.HeizwasserRücklauf, 2, 0, -0.5, 0, 0, -0.5);
            return netz;
        }

        /// <summary>Product data with one steel pipe series DN 10 to 40 in a group for each heating section symbol.</summary>
        internal DpniProductData ProductData(out string[] symbolIds)
        {
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            var rohrfolge = new Produktfolge { Id = "ST", Name = "Stahl" };
            var rohre = new List<IRohr>();
            // the series' connection, as a product data file gives it (a document stores it with the designed parts)
            var anschluss = new XmlAnschlussDatenAdapter(0, "Standard", "P");
            // Nominal size and inner diameter in mm; the outer diameter is 4 mm more, for example
            // DN 10 with 12.5 mm inside and 16.5 mm outside.
            foreach (var (dn, di) in new[] { (10, 12.5), (15, 16.0), (20, 21.6), (25, 27.2), (32, 35.9), (40, 41.8) })
            {
                // One link per size, "ST" plus the size (for example "ST10"), answered below for
                // both the IRohr and the IProdukt lookup with the same pipe.
                var link = new DatanormLink("TAL", "ST" + dn);
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(di), Aussendurchmesser = Durchmesser.FromMilliMeter(di + 4),
                    Rohrrauhigkeit = Länge.FromMilliMeter(0.045), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
                // pre-insulated: the insulation is the pipe's own, no insulation series is looked up
                rohr.IsVorgedämmt = true;
                rohr.WanddickeDämmung = Länge.FromMilliMeter(20);
                rohr.MittlereWärmeleitfähigkeitDämmung = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.035);
                // All four connections of every pipe use the one adapter that the tee's three
                // connections below also use.
                rohr.Eingang = rohr.Ausgang = rohr.Anschluss1 = rohr.Anschluss2 = anschluss;
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(link)).Returns(rohr);
                rohrfolge.Produkte.Add(new ProduktfolgeItem { DatanormLink = link });
                rohre.Add(rohr);
            }
            // Any set of links returns all six pipes, whatever links are asked for.
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // the series' tee fits every branch
            var tstück = new Mock<ITformStück> { DefaultValue = DefaultValue.Mock };
            tstück.Setup(t => t.VerzweigungsBauteilTyp).Returns(VerzweigungsBauteilTyp.Tstück);
            tstück.Setup(t => t.DatanormLink).Returns(new DatanormLink("TAL", "ST-T"));
            tstück.Setup(t => t.VerzweigungAnschlussTdVon).Returns(anschluss);
            tstück.Setup(t => t.VerzweigungAnschlussTdNach).Returns(anschluss);
            tstück.Setup(t => t.VerzweigungAnschlussAbzweig).Returns(anschluss);
            technischeDaten.Setup(t => t.GetProdukte<IVerzweigungsStück>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(new[] { tstück.Object });

            // Two symbol ids per heating section type, one for supply and one for return; the same
            // array feeds the groups here and the options in SetOptions.
            symbolIds = TeilstreckenTyp.HeizungsTeilstreckenTypen
                .SelectMany(typ => new[] { typ.GetSymbolId(Medium.HeizwasserVorlauf), typ.GetSymbolId(Medium.HeizwasserRücklauf) }).ToArray();
            // no connection fittings for the fittings' connections
            var gruppen = symbolIds.Select(id => new ProduktfolgenGruppe(id, new List<Produktfolge> { rohrfolge }))
                .Append(new ProduktfolgenGruppe("HZ-ANSCHLUSSVERSCHRAUBUNGEN", new List<Produktfolge>())).ToArray();
            // Groups are set up only for the trade name "Heizung".
            var gewerksGruppen = new Mock<IGewerksProduktfolgenGruppenRepository>();
            gewerksGruppen.Setup(g => g.GetProduktfolgenGruppen("Heizung")).Returns(gruppen);

            var productData = new Mock<IUnfilteredProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.GewerksProduktfolgenGruppenRepository).Returns(gewerksGruppen.Object);

            Directory.CreateDirectory(Path.Combine(_programData, "BauteilLibrary"));
            // File.Copy without overwrite throws if the target exists, so ProductData may run only
            // once per test instance.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AnschlussFormKombinationen.xml"), Path.Combine(_programData, "AnschlussFormKombinationen.xml"));
            return new DpniProductData(_programData, Derivat.DE_N, new Mock<IMaterialRepository> { DefaultValue = DefaultValue.Mock }.Object, null, productData.Object, _programData, null);
        }

        /// <summary>
        /// Options are set before SetNetwork, and the single component "1A" only keeps the document
        /// non-empty, since Convert discards it.
        /// </summary>
        private Heizung Gewerk(LicenseMode licenseMode, double kleinerHeizkörper = 1.0)
        {
            var gewerk = new Heizung(ProductData(out var symbolIds), licenseMode) { KleinerHeizkörper = kleinerHeizkörper };
            SetOptions(gewerk, symbolIds);
            gewerk.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "HZ_Rohr", UpwMedium.VL, Array.Empty<UpwConnection>(), null) }));
            return gewerk;
        }

        /// <summary>The trade's options: 70/50 °C heating temperatures, the steel series for every heating section symbol.</summary>
        internal static void SetOptions(DpniHeating gewerk, string[] symbolIds)
        {
            var d = HeizungsOptionenDefaults.Defaults;
            var b = d.HeizungsBerechnungsOptionen;
            // 70 and 50 °C come first; the last value, 14 °C, is what a reopening test reads back
            // as RücklaufTemperaturKälteMischer.
            var temperaturen = new HeizungsSystemTemperaturOptionen(Temperatur.FromGradC(70), Temperatur.FromGradC(50), Temperatur.FromGradC(55), Temperatur.FromGradC(45),
                Temperatur.FromGradC(6), Temperatur.FromGradC(12), Temperatur.FromGradC(8), Temperatur.FromGradC(14));
            // Everything except the temperatures and the mappings comes from the defaults; each
            // symbol id is mapped to the series "ST" and the manufacturer id is "TAL".
            gewerk.SetOptions(new HeizungsOptionen(d.HeizungsErfassungsOptionen,
                new HeizungsBerechnungsOptionen(b.DimensioningOptions, b.AbgleichOptions, temperaturen, b.TrinkwasserErwärmungsOptionen, b.HeizungsBauteilEigenschaftenOptionen),
                "TAL", true, false, symbolIds.Select(id => new SymbolToProduktfolgeMappingOptionen("ST", id)).ToArray(), d.AusgeblendeteRohre, d.VerlegeArten));
        }

        [Fact]
        public async Task Calculate_DesignsTheRadiatorNetwork()
        {
            var gewerk = Gewerk(LicenseMode.Free);

            // The message text is the assertion's failure text, so a failed calculation shows
            // every message.
            Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));

            Assert.Equal(ProjectState.Calculated, gewerk.ProjectState);
            var ergebnis = (IHeizungsAuslegungsErgebnis)gewerk.AuslegungsErgebnis;
            Assert.Equal(2, ergebnis.HydraulischeKreise.Count());
            // A section is picked by medium and length within 1e-6 m; Single throws on no or
            // several matches. The lengths are supply 2, 4 and 3 m and return 4, 3 and 2 m, so
            // each pair is unique.
            HeizungsTeilstreckenErgebnis Daten(Medium medium, double länge) =>
                ergebnis.AlleTeilstrecken.Single(ts => ts.Medium == medium && Math.Abs(ts.Länge.InMeter - länge) < 1e-6).AuslegungsFall.GetHeizungsDaten();
            // 2.5 kW over 70/50 °C from the source, 1.0 kW to the radiator 3 m off the main
            Assert.InRange(Daten(Medium.HeizwasserVorlauf, 2).TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 106, 109);
            // With about 4.19 kJ/(kg K) over 20 K, 2.5 kW gives about 107.4 kg/h on the first
            // supply pipe, and the 1.0 kW branch gives about 43 kg/h on its 3 m return pipe.
            Assert.InRange(Daten(Medium.HeizwasserRücklauf, 3).TeilstreckenMassenströme.MassenstromHeizung.InKgProH, 42, 44);
            // the trade's active steel series sizes every pipe
            Assert.All(ergebnis.AlleTeilstrecken, ts => Assert.Equal(10, ts.Rohr.Nennweite));
        }

        /// <summary>The result the interface hands on (151's converter): one section per designed section, the flow paths and components.</summary>
        [Fact]
        public async Task CalculationResult_HoldsTheDesignedSections()
        {
            var gewerk = Gewerk(LicenseMode.Free);
            // Each call of the factory returns a fresh default mock.
            gewerk.GefiltertesPickerDataRepository = () => new Mock<IGefiltertesPickerDataRepository> { DefaultValue = DefaultValue.Mock }.Object;
            await gewerk.CalculateAsync();

            var result = gewerk.GetCalculationResult();

            // One section for each of the six pipes of Netz.
            Assert.Equal(6, result.Sections.Length);
            Assert.NotEmpty(result.Flowpaths);
            Assert.NotEmpty(result.Components);
        }

        /// <summary>
        /// The designed network saved in a document (112's archive) and its result read back as opening does: the result's
        /// messages, the warning on the 0.2 kW radiator's too small mass flow (a component fault without a delete fix) among
        /// them, are written with the program's persistence map.
        /// </summary>
        [Fact]
        public async Task SavedDocument_KeepsTheResultWithItsMessages()
        {
            // At 0.2 kW the branch carries only about 8.6 kg/h (0.2 / (4.19 × 20) × 3600), which
            // yields the warning this test looks for.
            var gewerk = Gewerk(LicenseMode.Free, kleinerHeizkörper: 0.2);
            gewerk.GefiltertesPickerDataRepository = () => new Mock<IGefiltertesPickerDataRepository> { DefaultValue = DefaultValue.Mock }.Object;
            await gewerk.CalculateAsync();
            // The document lies in the temporary folder, so Dispose removes it.
            var datei = Path.Combine(_programData, "Haus.dwg.dencalc");

            new Archive().Save(new IDpni[] { gewerk }, datei, new DpniProjectDataStore());

            // The reopened trade shares the product data, so only the result comes from the file.
            var geöffnet = new Heizung(gewerk.DpniProductData, LicenseMode.Free);
            // The result is read from the file under the trade's prefix inside the archive, and
            // the archive is disposed after loading.
            using (var archiv = PinkArchiv.Open(datei))
                geöffnet.LoadCalculationResult(archiv.ProvidePath(Path.Combine(gewerk.GewerkPrefix, "Ergebnis.xml")));
            Assert.Equal(gewerk.AuslegungsErgebnis.AlleTeilstrecken.Count(), geöffnet.AuslegungsErgebnis.AlleTeilstrecken.Count());
            // Messages that are not Message become null and do not match; the loaded message must
            // still carry the exception's exact type.
            Assert.Contains(geöffnet.Messages, m => (m as Message)?.Exception is InvalidBauteilExceptionWithoutDeleteQuickFix);
        }

        [Fact]
        public async Task Calculate_WithoutLicence_ReportsItAndDoesNotDesign()
        {
            var gewerk = Gewerk(LicenseMode.None);

            Assert.False(await gewerk.CalculateAsync());

            // Without a licence the trade stops after evaluation, keeps no result and reports the
            // error HZ_NO_LIC.
            Assert.Equal(ProjectState.Evaluated, gewerk.ProjectState);
            Assert.Null(gewerk.AuslegungsErgebnis);
            Assert.Contains(gewerk.Messages, m => m.MessageId == "HZ_NO_LIC" && m.Level == MessageLevel.Error);
        }

        public void Dispose()
        {
            // Directory.Delete throws if the folder is missing, so each instance must have called
            // ProductData before it is disposed.
            Directory.Delete(_programData, true);
        }
    }
}
