/*
 * Runs the wastewater trade on the drainage network and options from
 * AbwasserRechenkernAuslegungTests. A nested Abwasser subclass ignores the drawn document and
 * returns that network with a symbol on each fixture. ProductData mocks the kernel test's pipe
 * series, one 90° branch and two series groups, and copies the connection-form combinations file
 * from the test output folder. Unlike the drinking-water tests, no evaluation step runs before
 * CalculateAsync. Each instance works in its own temporary folder, deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Moq;
using Talrovel.Api.Upw;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Wastewater.Tests;
using Xunit;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Dpni.Tests
{
    /// <summary>
    /// The wastewater trade (103's <see cref="DpniWasteWater"/>) on the wastewater kernel: the drainage system and options of
    /// the kernel's test (WC and washbasin on a main-vented stack, collecting pipe to the sewer), with the trade's own
    /// filtered product data (one drainage pipe series, active for every wastewater section type). The trade here
    /// takes the kernel test's network as its converter's result (a drawn network: DpniNetworkConversionTests).
    /// </summary>
    public class DpniWasteWaterTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new folder, so File.Copy below never finds an existing
        /// destination.
        /// </summary>
        private readonly string _programData = Path.Combine(Path.GetTempPath(), "dpni-wastewater-" + Guid.NewGuid().ToString("N"));

        private sealed class Abwasser : DpniWasteWater, IUpwPipeworkConverter
        {
            /// <summary>
            /// The product data path is passed as the second argument; the two null arguments and
            /// the "Application" string go through unchanged.
            /// </summary>
            public Abwasser(DpniProductData productData, LicenseMode licenseMode) : base(productData, productData.ProductDataPath, null, null, licenseMode, "Application") { }

            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            /// <summary>
            /// The document argument is ignored; each call returns a freshly built kernel-test
            /// network.
            /// </summary>
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument)
            {
                // a drawn fixture has its symbol; its product series group holds no series for it
                var netz = AbwasserRechenkernAuslegungTests.Netz();
                // Only drainage objects are stamped; "AW_Objekt" has a group with no series below.
                foreach (var objekt in netz.Bauteile.OfType<EntwässerungsObjekt>())
                {
                    objekt.BauteilSymbolId = "AW_Objekt";
                }
                return netz;
            }
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        /// <summary>Product data with the kernel test's pipe series in the wastewater pipe system group.</summary>
        internal DpniProductData ProductData()
        {
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            var rohrfolge = new Produktfolge { Id = "HT", Name = "HT" };
            var rohre = new List<IRohr>();
            // One connection mock is shared by every pipe end and the branch, so they all declare
            // DN sizing, the standard form and connection type "P".
            var anschluss = Mock.Of<IGeometrieAnschlussDaten>(a => a.VerbindungsDurchmesserAngabe == VerbindungsDurchmesserAngabe.DN && a.AnschlussFormKennung == AnschlussFormKennung.Standard && a.VerbindungsArt == "P");
            // Rohrreihe yields pairs of nominal and inner diameter in millimetres; the outer
            // diameter is inner plus 4.
            foreach (var (dn, di) in AbwasserRechenkernAuslegungTests.Rohrreihe)
            {
                var link = new DatanormLink("TAL", "HT" + dn);
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(di), Aussendurchmesser = Durchmesser.FromMilliMeter(di + 4),
                    Rohrrauhigkeit = Länge.FromMilliMeter(1.0), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
                // pre-insulated: the insulation is the pipe's own, no insulation series is looked up
                rohr.IsVorgedämmt = true;
                rohr.WanddickeDämmung = Länge.FromMilliMeter(9);
                rohr.MittlereWärmeleitfähigkeitDämmung = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.04);
                rohr.Eingang = rohr.Ausgang = rohr.Anschluss1 = rohr.Anschluss2 = anschluss;
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(link)).Returns(rohr);
                rohrfolge.Produkte.Add(new ProduktfolgeItem { DatanormLink = link });
                rohre.Add(rohr);
            }
            // The batch lookup ignores the links passed and always returns the whole series.
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // the series' 90° branch fits every tee
            var abzweig = new Mock<ITformStück> { DefaultValue = DefaultValue.Mock };
            abzweig.Setup(t => t.VerzweigungsBauteilTyp).Returns(VerzweigungsBauteilTyp.Abzweig);
            abzweig.Setup(t => t.AbzweigWinkel).Returns(Winkel.FromGrad(90));
            abzweig.Setup(t => t.VerzweigungAnschlussTdVon).Returns(anschluss);
            abzweig.Setup(t => t.VerzweigungAnschlussTdNach).Returns(anschluss);
            abzweig.Setup(t => t.VerzweigungAnschlussAbzweig).Returns(anschluss);
            // The branch lookup returns only this 90° branch, whichever links are asked for.
            technischeDaten.Setup(t => t.GetProdukte<IVerzweigungsStück>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(new[] { abzweig.Object });
            var gewerksGruppen = new Mock<IGewerksProduktfolgenGruppenRepository>();
            // Only two groups exist: "AW-ROHRSYSTEM" holds the HT series and "AW_Objekt" none. The
            // section symbols get their series through the option mappings rather than through
            // groups.
            gewerksGruppen.Setup(g => g.GetProduktfolgenGruppen("Abwasser")).Returns(new[]
                { new ProduktfolgenGruppe("AW-ROHRSYSTEM", new List<Produktfolge> { rohrfolge }), new ProduktfolgenGruppe("AW_Objekt", new List<Produktfolge>()) });

            var productData = new Mock<IUnfilteredProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.GewerksProduktfolgenGruppenRepository).Returns(gewerksGruppen.Object);

            Directory.CreateDirectory(Path.Combine(_programData, "BauteilLibrary"));
            // Copied from the test output folder; File.Copy throws if the file wasn't deployed
            // there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AnschlussFormKombinationen.xml"), Path.Combine(_programData, "AnschlussFormKombinationen.xml"));
            // The material repository is a DefaultValue.Mock mock; the program-data path is passed
            // as both the first and the sixth argument.
            return new DpniProductData(_programData, Derivat.DE_N, new Mock<IMaterialRepository> { DefaultValue = DefaultValue.Mock }.Object, null, productData.Object, _programData, null);
        }

        private Abwasser Gewerk(LicenseMode licenseMode)
        {
            var gewerk = new Abwasser(ProductData(), licenseMode);
            SetOptions(gewerk);
            // The single "AW_Rohr" component only gives the trade a document; the converter
            // returns the kernel network instead.
            gewerk.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "AW_Rohr", UpwMedium.VL, Array.Empty<UpwConnection>(), null) }));
            return gewerk;
        }

        /// <summary>The kernel test's options, with the series active for every wastewater section type of foul water and vent air.</summary>
        internal static void SetOptions(DpniWasteWater gewerk)
        {
            // All options except the symbol mappings come unchanged from the kernel test.
            var o = AbwasserRechenkernAuslegungTests.Optionen();
            // Every wastewater section type yields two symbol ids, one for foul water and one for
            // air, and each maps to "HT".
            var mappings = EnumHelper.GetValues<TeilstreckenTyp.Abwasser>()
                .SelectMany(typ => new[] { Medium.Schmutzwasser, Medium.Luft }.Select(medium => new SymbolToProduktfolgeMappingOptionen("HT", ((TeilstreckenTyp)typ).GetSymbolId(medium))))
                .ToArray();
            gewerk.SetOptions(new AbwasserOptionen(o.CapturingOptions, o.DimensioningOptions, o.BauteilEigenschaftenOptions, o.AbwasserMaterialOptionen, o.HerstellerId,
                o.OptionenSindKonfiguriert, o.ExpertenOptionenAktiv, mappings, o.AusgeblendeteRohre, o.VerlegeArten));
        }

        [Fact]
        public async Task Calculate_DesignsTheDrainageSystem()
        {
            // The network is calculated directly, without an evaluation or temperature step first.
            var gewerk = Gewerk(LicenseMode.Free);

            // The failure text lists each message's level, id and text.
            Assert.True(await gewerk.CalculateAsync(), string.Join("; ", gewerk.Messages.Select(m => m.Level + " " + m.MessageId + " " + m.Text)));

            Assert.Equal(ProjectState.Calculated, gewerk.ProjectState);
            // 2.0 + 0.5 l/s of discharge units reach the collecting pipe; the WC's 2.0 l/s is its flow, DN 100 carries it
            var sammel = gewerk.AuslegungsErgebnis.AlleTeilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung);
            var daten = sammel.AuslegungsFall.GetAbwasserDaten();
            // Worked: the WC's 2.0 l/s plus the washbasin's 0.5 l/s gives a sum of 2.5 l/s at the
            // collecting pipe.
            Assert.Equal(2.5, daten.SummeAnschlusswerte.InLtrProSek, 6);
            // The foul-water flow equals the WC's 2.0 l/s, not the 2.5 l/s sum.
            Assert.Equal(2.0, daten.SchmutzwasserAbflussQww.InLtrProSek, 6);
            // The collecting pipe is expected at DN 100 from the series.
            Assert.Equal(100, sammel.Rohr.Nennweite);
        }

        /// <summary>The result the interface hands on (151's converter): the designed sections, flow paths and components.</summary>
        [Fact]
        public async Task CalculationResult_HoldsTheDesignedSections()
        {
            var gewerk = Gewerk(LicenseMode.Free);
            // The picker repository factory returns a DefaultValue.Mock mock on each call.
            gewerk.GefiltertesPickerDataRepository = () => new Mock<IGefiltertesPickerDataRepository> { DefaultValue = DefaultValue.Mock }.Object;
            // The calculation's return value is not checked here.
            await gewerk.CalculateAsync();

            var result = gewerk.GetCalculationResult();

            // Unlike the drinking-water test, sections are counted from AlleTeilstrecken.
            Assert.Equal(gewerk.AuslegungsErgebnis.AlleTeilstrecken.Count(), result.Sections.Length);
            Assert.Equal(gewerk.AuslegungsErgebnis.Bauteile.Count(), result.Components.Length);
            Assert.NotEmpty(result.Flowpaths);
            // the collecting pipe goes out with its DN 100
            var sammel = gewerk.AuslegungsErgebnis.AlleTeilstrecken.Single(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelleitung);
            // The section is matched through its id value against the collecting pipe's section
            // id.
            Assert.Equal(100, result.Sections.Single(s => s.Id.Value == sammel.Merkmale.TeilstreckenId).Nennweite);
        }

        [Fact]
        public async Task Calculate_WithoutLicence_ReportsItAndDoesNotDesign()
        {
            var gewerk = Gewerk(LicenseMode.None);

            // Without a licence, CalculateAsync returns false.
            Assert.False(await gewerk.CalculateAsync());

            // The state reads Evaluated after the refused calculation, and no design result is
            // stored.
            Assert.Equal(ProjectState.Evaluated, gewerk.ProjectState);
            Assert.Null(gewerk.AuslegungsErgebnis);
            // The refusal is reported as an error message with id "AW_NO_LIC".
            Assert.Contains(gewerk.Messages, m => m.MessageId == "AW_NO_LIC" && m.Level == MessageLevel.Error);
        }

        public void Dispose()
        {
            // The recursive delete removes the copied combinations file and the library folder
            // with the root.
            Directory.Delete(_programData, true);
        }
    }
}
