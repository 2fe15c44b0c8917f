/*
 * Runs the drinking-water trade end to end on the riser network built by
 * RechenkernTests.Steigleitung. A nested subclass acts as its own pipework converter, so any UPW
 * document turns into that riser, with a symbol id on each non-pipe component. ProductData
 * assembles mocked technical data: six pre-insulated copper pipes, one tee and a draw-off fitting.
 * It adds a real pump repository that reads a pump file written into a per-instance temporary
 * folder, and maps every symbol id to a product series group. Gewerk builds the trade, applies
 * SetOptions and sets a network; Erfasse evaluates and fixes ambient temperatures before a test
 * calculates.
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
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.PumpProviders.Repositories;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Trinkwasser.Tests;
using Xunit;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Dpni.Tests
{
    /// <summary>
    /// The drinking-water trade (103's <see cref="DpniPotableWater"/>) on the drinking-water kernel 165: the kernel test's
    /// three-storey riser (a cold draw-off point, a storage heater with circulation, a hot-water draw-off point on each
    /// floor, the return through pump and check valve), with the trade's own filtered product data (one pre-insulated copper
    /// series, active for every drinking-water section type, and a draw-off fitting series). The trade here takes the kernel
    /// test's network, with each component's symbol, as its converter's result (DpniNetworkConversionTests draws one).
    /// </summary>
    public class DpniPotableWaterTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder for the
        /// pump file and the combinations file; Dispose deletes it recursively.
        /// </summary>
        private readonly string _programData = Path.Combine(Path.GetTempPath(), "dpni-potablewater-" + Guid.NewGuid().ToString("N"));

        private sealed class Trinkwasser : DpniPotableWater, IUpwPipeworkConverter
        {
            /// <summary>
            /// The product data path is passed for both path arguments of the base constructor.
            /// </summary>
            public Trinkwasser(DpniProductData productData, LicenseMode licenseMode) : base(productData, productData.ProductDataPath, licenseMode, productData.ProductDataPath) { }

            /// <summary>
            /// Returning this makes the base class convert through the explicit interface
            /// implementation below instead of a real converter.
            /// </summary>
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            /// <summary>
            /// The document argument is ignored: every call builds a fresh riser with a check
            /// valve, whatever the document holds.
            /// </summary>
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument)
            {
                // a drawn component has its symbol: a draw-off point's group holds the fitting series, the pump's the pump series,
                // the others' none
                var netz = RechenkernTests.Steigleitung(mitRückflussverhinderer: true);
                // Pipe segments keep their symbol untouched; only the other components are
                // stamped.
                foreach (var bauteil in netz.Bauteile.Where(b => !(b is PipeSegment)))
                {
                    // The symbol decides which product series group the trade finds.
                    // "TW_Zapfstelle" and "TW_Pumpe" are keys of Folgen and map to the fitting and
                    // pump series. "TW_Bauteil" gets a group with an empty series list in
                    // ProductData.
                    bauteil.BauteilSymbolId = bauteil is IEinzelVerbraucher ? "TW_Zapfstelle" : bauteil is TrinkwasserPumpe ? "TW_Pumpe" : "TW_Bauteil";
                }
                return netz;
            }
            /// <summary>
            /// Leaves each section's characteristics as the riser built them; nothing is taken over
            /// from the document.
            /// </summary>
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        /// <summary>Product data with one copper series DN 12 to 40 in a group for each drinking-water section symbol.</summary>
        internal DpniProductData ProductData(out string[] symbolIds)
        {
            // Without DefaultValue.Mock, any lookup that no Setup below matches returns Moq's
            // empty default rather than a mock.
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            var rohrfolge = new Produktfolge { Id = "CU", Name = "Kupfer" };
            var rohre = new List<IRohr>();
            // the series' connection, as a product data file gives it (a document stores it with the designed parts)
            var anschluss = new XmlAnschlussDatenAdapter(0, "Standard", "P");
            // Each pair is nominal diameter and inner diameter in millimetres; the outer diameter
            // is inner plus 2 (the 1 mm wall on each side). For example, DN 20 gives 20 mm inside
            // and 22 mm outside.
            foreach (var (dn, di) in new[] { (12, 13.0), (15, 16.0), (20, 20.0), (25, 26.0), (32, 32.0), (40, 40.0) })
            {
                // The link, e.g. "CU15", is the key shared by the series item and both repository
                // setups for this pipe.
                var link = new DatanormLink("TAL", "CU" + dn);
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(di), Aussendurchmesser = Durchmesser.FromMilliMeter(di + 2),
                    WanddickeRohr = Länge.FromMilliMeter(1), MittlereWärmeleitfähigkeitRohr = Talrovel.Common.Physics.Fluids.Kupfer.Wärmeleitfähigkeit,
                    Rohrrauhigkeit = Länge.FromMilliMeter(0.0015), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
                // pre-insulated: the insulation is the pipe's own, no insulation series is looked up
                rohr.IsVorgedämmt = true;
                rohr.WanddickeDämmung = Länge.FromMilliMeter(20);
                rohr.MittlereWärmeleitfähigkeitDämmung = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.035);
                // All four connection slots share the one adapter with form "Standard" and type
                // "P". That is the same adapter the tee uses, and "Standard" is one side of each
                // entry in the combinations file written below.
                rohr.Eingang = rohr.Ausgang = rohr.Anschluss1 = rohr.Anschluss2 = anschluss;
                // Set up under both generic types, so the link resolves to the same pipe whether
                // asked for as IRohr or IProdukt.
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(link)).Returns(rohr);
                rohrfolge.Produkte.Add(new ProduktfolgeItem { DatanormLink = link });
                rohre.Add(rohr);
            }
            // The batch lookup ignores which links are passed and always returns all six pipes.
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // the series' tee fits every branch
            var tstück = new Mock<ITformStück> { DefaultValue = DefaultValue.Mock };
            tstück.Setup(t => t.VerzweigungsBauteilTyp).Returns(VerzweigungsBauteilTyp.Tstück);
            tstück.Setup(t => t.DatanormLink).Returns(new DatanormLink("TAL", "CU-T"));
            tstück.Setup(t => t.VerzweigungAnschlussTdVon).Returns(anschluss);
            tstück.Setup(t => t.VerzweigungAnschlussTdNach).Returns(anschluss);
            tstück.Setup(t => t.VerzweigungAnschlussAbzweig).Returns(anschluss);
            // Every loss-coefficient lookup yields a zeta of 1, whatever coefficient kind is asked
            // for.
            tstück.Setup(t => t.TryGetZetaWertFürVerzweigungsBauteile(It.IsAny<EinzelwiderstandsKurzzeichen>())).Returns(new ZetaWert(1));
            // Like the pipes, the batch branch lookup ignores its links and returns only this tee.
            technischeDaten.Setup(t => t.GetProdukte<IVerzweigungsStück>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(new[] { tstück.Object });

            // Each drinking-water section type contributes three symbol ids, one each for cold,
            // hot and hot circulation media.
            symbolIds = TeilstreckenTyp.TrinkwasserTeilstreckenTypen
                .SelectMany(typ => new[] { Medium.PWC, Medium.PWH, Medium.PWH_C }.Select(medium => typ.GetSymbolId(medium))).ToArray();
            // the draw-off points' fitting (the tap-flushing simulation draws its curve from the upper flow)
            var armaturen = new Produktfolge { Id = "ARMATUR", Name = "Armatur" };
            // Mock.Of sets up the link and an upper flow of 0.3 l/s.
            var armatur = Mock.Of<IEntnahmeArmatur>(a => a.DatanormLink == new DatanormLink("TAL", "ZAPF") && a.ObererDurchfluss == Volumenstrom.FromLtrProSek(0.3));
            armaturen.Produkte.Add(new ProduktfolgeItem { DatanormLink = armatur.DatanormLink });
            technischeDaten.Setup(t => t.GetProdukt(armatur.DatanormLink, It.IsAny<Type>())).Returns(armatur);
            // the circulation pumps: one delta-p-constant pump, as the pump files give it
            var pumpenOrdner = Directory.CreateDirectory(Path.Combine(_programData, "Pumpen")).FullName;
            // The file's company and model attributes match the two parts of the link set up
            // below.
            File.WriteAllText(Path.Combine(pumpenOrdner, "ZP1.pump"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><pump company=\"ACME\" model=\"ZP1\"><ordernumber>ZP1</ordernumber>" +
                "<serie>ZP</serie><voltage>230 V</voltage><maximaleFördermedienTemperatur>95</maximaleFördermedienTemperatur><minimaleFördermedienTemperatur>2</minimaleFördermedienTemperatur>" +
                "<masse>2</masse><pumpenAnzahl>1</pumpenAnzahl><aktiv>true</aktiv><levels><level id=\"max\"><point v=\"0\" p=\"600\" p1=\"60\" /><point v=\"1000\" p=\"500\" p1=\"80\" />" +
                "<point v=\"2000\" p=\"300\" p1=\"90\" /></level><level id=\"min\"><point v=\"0\" p=\"200\" p1=\"20\" /><point v=\"1000\" p=\"150\" p1=\"25\" /><point v=\"2000\" p=\"50\" p1=\"28\" />" +
                "</level></levels><controltype>DeltaPConstant</controltype><hauptAnwendungsBereich>Trinkwarmwasser</hauptAnwendungsBereich><bauart>InlinePumpe</bauart>" +
                "<nennweite>15</nennweite><pn>PN 10</pn><pmin>50</pmin><pmax>600</pmax><anschluss anschlussFormKennung=\"MUFF\" verbindungsArt=\"2999\" nennweite=\"0\" /></pump>");
            // A real repository over the folder, so the pump the trade gets comes from the file,
            // not from a mock.
            var pumpen = new TechnischeDatenRepository(new ITechnischeDatenProvider[] { new PumpRepository(pumpenOrdner) });
            var pumpe = new DatanormLink("ACME", "ZP1");
            // The Returns lambda runs on each call, so every lookup of the pump link goes through
            // the real repository at that time.
            technischeDaten.Setup(t => t.GetProdukt<IPumpBase>(pumpe)).Returns(() => pumpen.GetProdukt<IPumpBase>(pumpe));
            // The two-argument lambda receives the matched link and type and forwards both
            // unchanged.
            technischeDaten.Setup(t => t.GetProdukt(pumpe, It.IsAny<Type>())).Returns((DatanormLink link, Type typ) => pumpen.GetProdukt(link, typ));
            var pumpenfolge = new Produktfolge { Id = "ZP", Name = "Zirkulationspumpen" };
            pumpenfolge.Produkte.Add(new ProduktfolgeItem { DatanormLink = pumpe });
            // Appends the three Folgen keys after the section symbols, so they get groups too and
            // are mapped in SetOptions.
            symbolIds = symbolIds.Concat(Folgen.Keys).ToArray();
            // Each symbol's group holds exactly one series: "TW_Pumpe" the pump series, the other
            // Folgen keys the fitting series, and every section symbol the copper series. For
            // example, "TW_ZapfstellePWH" gets the fittings.
            var gruppen = symbolIds.Select(id => new ProduktfolgenGruppe(id, new List<Produktfolge> { id == "TW_Pumpe" ? pumpenfolge : Folgen.ContainsKey(id) ? armaturen : rohrfolge }))
                // no series for the start part, the heater, the check valve, nor connection fittings
                .Concat(new[] { "TW_Bauteil", "TW_Speicher", "TW_RV", "TW-ANSCHLUSSVERSCHRAUBUNGEN" }.Select(id => new ProduktfolgenGruppe(id, new List<Produktfolge>()))).ToArray();
            var gewerksGruppen = new Mock<IGewerksProduktfolgenGruppenRepository>();
            // The groups are returned only when asked for under the trade key "Trinkwasser".
            gewerksGruppen.Setup(g => g.GetProduktfolgenGruppen("Trinkwasser")).Returns(gruppen);

            var productData = new Mock<IUnfilteredProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.GewerksProduktfolgenGruppenRepository).Returns(gewerksGruppen.Object);

            Directory.CreateDirectory(Path.Combine(_programData, "BauteilLibrary"));
            // the pump's socket takes the series' pipe end
            File.WriteAllText(Path.Combine(_programData, "AnschlussFormKombinationen.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><ArrayOfAnschlussformKombination>" +
                string.Concat(new[] { ("Standard", "MUFF"), ("MUFF", "Standard") }.Select(k => $"<AnschlussformKombination><Anschluss1>{k.Item1}</Anschluss1><Anschluss2>{k.Item2}</Anschluss2>" +
                    "<KompatibleVerbindungsArten><string>P|2999</string></KompatibleVerbindungsArten></AnschlussformKombination>")) + "</ArrayOfAnschlussformKombination>");
            // The program-data path is passed as both the first and the sixth argument. The
            // material repository is a DefaultValue.Mock mock, which the result test later reaches
            // through Mock.Get and reconfigures.
            return new DpniProductData(_programData, Derivat.DE_N, new Mock<IMaterialRepository> { DefaultValue = DefaultValue.Mock }.Object, null, productData.Object, _programData, null);
        }

        private Trinkwasser Gewerk(LicenseMode licenseMode)
        {
            // The symbol ids that ProductData produces feed SetOptions, so the option mappings and
            // the series groups cover the same symbols.
            var gewerk = new Trinkwasser(ProductData(out var symbolIds), licenseMode);
            SetOptions(gewerk, symbolIds);
            // The single "TW_Rohr" component only gives the trade a document; the converter above
            // ignores it and returns the riser.
            gewerk.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "TW_Rohr", UpwMedium.VL, Array.Empty<UpwConnection>(), null) }));
            return gewerk;
        }

        /// <summary>The series of the symbols other than the sections': the draw-off points' fittings and the circulation pumps.</summary>
        private static readonly Dictionary<string, string> Folgen = new Dictionary<string, string> { ["TW_Zapfstelle"] = "ARMATUR", ["TW_ZapfstellePWH"] = "ARMATUR", ["TW_Pumpe"] = "ZP" };

        /// <summary>
        /// The default options, with the product data's series for each symbol; optionally without tap-flushing strategies (no
        /// flushing simulation starts after the design).
        /// </summary>
        internal static void SetOptions(DpniPotableWater gewerk, string[] symbolIds, bool spülStrategien = true)
        {
            // Every option except the manufacturer, the symbol mappings and possibly the
            // simulation options comes unchanged from these defaults.
            var d = TrinkwasserOptionenDefaults.Defaults;
            // The three-argument constructor carries over only the hot, disinfection and cold
            // simulation switches.
            var simulation = spülStrategien ? d.SimulationOptions
                : new SimulationOptions(d.SimulationOptions.SimulatePwh, d.SimulationOptions.SimulatePwhDesinfection, d.SimulationOptions.SimulatePwc);
            // Each symbol maps to its Folgen series if it has one, otherwise to "CU". That sends
            // every section symbol to the copper series and matches the "TAL" manufacturer of all
            // links here.
            gewerk.SetOptions(new TrinkwasserOptionen(d.Nutzungsarten, d.Nutzungseinheiten, d.ApparateDimensionierungsOptionen, d.BauteilEigenschaftenOptionen,
                d.TrinkwasserDimensionierungsOptionen, d.TrinkwasserValidierungsOptionen, d.VolumenstromBerechnungsOptionen,
                d.StagnationBeiTerminierungsbauteilenValidierungsOptionen, d.TeilstreckenTypSpezifischeOptionen, d.MindestdruckOptionen,
                d.NennweitenBerechnungsOptionen, d.TrinkwasserMaterialOptionen, d.SymbolToPrefixMappings, "TAL", true, false,
                symbolIds.Select(id => new SymbolToProduktfolgeMappingOptionen(Folgen.TryGetValue(id, out var folge) ? folge : "CU", id)).ToArray(), d.AusgeblendeteRohre, d.VerlegeArten,
                d.HydrantenOptionen, simulation, d.IsSectionSplitSupported));
        }

        /// <summary>The captured sections, with the rooms at 20 °C (the option files give the ambient temperature per section type).</summary>
        internal static async Task Erfasse(DpniPotableWater gewerk)
        {
            // The failure text lists each message's level, id and text, so a failed evaluation
            // shows its cause.
            Assert.True(await gewerk.EvaluateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));
            // Runs after evaluation, on the sections it produced, and overwrites each one's fixed
            // ambient temperature.
            foreach (var teilstrecke in gewerk.TeilstreckenModell.AlleTeilstrecken)
                teilstrecke.Merkmale.FestgelegteUmgebungsTemperatur = Temperatur.FromGradC(20);
        }

        [Fact]
        public async Task Calculate_DesignsTheRiserAndItsCirculation()
        {
            // A free licence is enough to calculate; the licence test below uses LicenseMode.None.
            var gewerk = Gewerk(LicenseMode.Free);
            await Erfasse(gewerk);

            // Calculation runs only after Erfasse has evaluated the network and set the
            // temperatures.
            Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));

            Assert.Equal(ProjectState.Calculated, gewerk.ProjectState);
            var ergebnis = (ITrinkwasserAuslegungsErgebnis)gewerk.AuslegungsErgebnis;
            var teilstrecken = ergebnis.AlleTeilstrecken.Cast<TrinkwasserTeilstrecke>().ToArray();
            // DIN 1988-300, residential: the house connection carries 0.7 * (0.07 + 3 * 0.15)^0.48 - 0.13 l/s on the trade's copper series
            var hausanschluss = teilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.HausanschlussLeitung);
            // Worked: 0.07 + 3 * 0.15 = 0.52, and 0.52^0.48 ≈ 0.7306. Then 0.7 * 0.7306 − 0.13 ≈
            // 0.3814 l/s, checked to six decimal places.
            Assert.Equal(0.7 * Math.Pow(0.52, 0.48) - 0.13, hausanschluss.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom.Value.InLtrProSek, 6);
            // Of the six copper sizes, the house connection is expected to come out at DN 15.
            Assert.Equal(15, hausanschluss.Rohr.Nennweite);
            // one circulation loop
            Assert.Single(Assert.Single(ergebnis.ZirkulationsAnlagen).ZirkulationsKreise);
        }

        /// <summary>The result the interface hands on (151's converter): the designed sections, flow paths and components.</summary>
        [Fact]
        public async Task CalculationResult_HoldsTheDesignedSections()
        {
            var gewerk = Gewerk(LicenseMode.Free);
            // The picker repository factory is replaced so each call yields a DefaultValue.Mock
            // mock.
            gewerk.GefiltertesPickerDataRepository = () => new Mock<IGefiltertesPickerDataRepository> { DefaultValue = DefaultValue.Mock }.Object;
            // the material repository knows each designed article under its own link
            Mock.Get(gewerk.DpniProductData.MaterialRepository).Setup(m => m.TryGetArticle(It.IsAny<ArticleLink>())).Returns((ArticleLink link) => Mock.Of<IArticle>(a => a.ArticleLink == link));
            await Erfasse(gewerk);
            // The calculation's return value is not checked here; the Calculate test above covers
            // it.
            await gewerk.CalculateAsync();

            var result = gewerk.GetCalculationResult();

            var ergebnis = (ITrinkwasserAuslegungsErgebnis)gewerk.AuslegungsErgebnis;
            // Sections are compared with Teilstrecken and components with Bauteile, so each
            // designed section and component must appear once in the result.
            Assert.Equal(ergebnis.Teilstrecken.Count(), result.Sections.Length);
            Assert.Equal(ergebnis.Bauteile.Count(), result.Components.Length);
            Assert.NotEmpty(result.Flowpaths);
            // the house connection goes out with its DN 15
            var hausanschluss = ergebnis.Teilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.HausanschlussLeitung);
            // The section is found by matching its id value to the house connection's section id.
            Assert.Equal(15, result.Sections.Single(s => s.Id.Value == hausanschluss.Merkmale.TeilstreckenId).Nennweite);
        }

        [Fact]
        public async Task Calculate_WithoutLicence_ReportsItAndDoesNotDesign()
        {
            var gewerk = Gewerk(LicenseMode.None);
            await Erfasse(gewerk);

            // Without a licence, the calculation returns false instead of throwing.
            Assert.False(await gewerk.CalculateAsync());

            // The state stays at Evaluated, the one Erfasse reached, and no design result is
            // stored.
            Assert.Equal(ProjectState.Evaluated, gewerk.ProjectState);
            Assert.Null(gewerk.AuslegungsErgebnis);
            Assert.Contains(gewerk.Messages, m => m.MessageId == "TW_NO_LIC" && m.Level == MessageLevel.Error);
        }

        public void Dispose()
        {
            // The recursive delete removes the pump folder, the combinations file and the library
            // folder with the root.
            Directory.Delete(_programData, true);
        }
    }
}
