/*
 * Exercises the heating report print service through its non-public factory methods, reached by
 * reflection, on the balanced two-radiator network that HeizungsRechenkernAbgleichTests.Berechne
 * designs. The first test builds the options editor the preview receives and checks which circuit
 * its flow-path filter preselects. The second test builds the calculation settings page from a
 * mocked pipe series provider, a mocked print environment that supplies the document name, and
 * heating options converted to their view model. Each test instance gets its own temporary
 * directory, which is passed in wherever the service expects a directory and is removed again on
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Moq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Heating;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;
using Talrovel.Core.Hydraulic.Reporting.Heating.ViewModels;
using Talrovel.Messages.Contracts;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Converters;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Printing.UI;
using Xunit;

namespace Heating.Tests
{
    /// <summary>
    /// The heating report's print service (230) on the balanced two-radiator network of HeizungsRechenkernAbgleichTests:
    /// the options editor it hands the preview. (Its report model pumps the WPF dispatcher, which Mono lacks: only built.)
    /// </summary>
    public sealed class HeizungsReportPrintServiceTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance's folder name is
        /// unique and runs in parallel do not share a folder.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Heating.Tests." + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// xUnit creates a new instance for every fact, so each test gets a fresh, existing
        /// directory before it runs.
        /// </summary>
        public HeizungsReportPrintServiceTests() => Directory.CreateDirectory(_directory);

        /// <summary>
        /// The recursive delete also removes anything the service wrote into the directory during
        /// the test.
        /// </summary>
        public void Dispose() => Directory.Delete(_directory, true);

        [Fact]
        public void Der_Druckdienst_waehlt_fuer_den_Bericht_den_Kreis_zum_fernen_Heizkoerper_vor()
        {
            // The same designed network as the flow-path tests, with a pump; any messages the
            // calculation produces are collected and ignored here.
            var ergebnis = HeizungsRechenkernAbgleichTests.Berechne(HeizungsRechenkernAbgleichTests.Netz(mitPumpe: true), new List<IMessage>());

            // as CreatePrintService hands it to the preview (CreatePrintService itself maps it to its WPF control)
            var editor = (HeizungsReportOptionsEditorViewModel)typeof(HeizungsReportPrintService)
                .GetMethod("CreateOptionsViewModel", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { _directory, _directory, _directory, new Mock<IUserDataRepository>().Object, ergebnis, null, null, null });
            // Both filters are read only after the editor has been given the default report
            // options as its Model.
            editor.Model = HeizungsReportOptionen.CreateDefault();

            // one circuit (the report's flow-path pages are the network's circuits): the worst, through the far radiator's
            // valve at presetting 5; all of them for the valve data
            var kreise = ergebnis.ThermischeVerteilsysteme.SelectMany(t => t.HydraulischeNetze).Single().ZirkulationsKreise.Cast<IHydraulischerKreis>().ToArray();
            // The editor holds the preselected circuit as its running number in text form. Single
            // fails if no circuit, or more than one, matches that text.
            var vorgewählt = kreise.Single(k => k.LaufendeNummer.ToString() == editor.FließwegFilter);
            // Comparing against the maximum over all circuits shows that the preselected circuit
            // is the one with the highest pipe-friction loss.
            Assert.Equal(kreise.Max(k => k.DruckVerlustAusRohrreibung.InHPa), vorgewählt.DruckVerlustAusRohrreibung.InHPa);
            // The worst circuit carries exactly one static thermostat valve, and its presetting is
            // the numeric step 5.
            Assert.Equal(5, vorgewählt.Teilstrecken.SelectMany(ts => ts.Einbauteile.OfType<StatischesThermostatventil>()).Single().VentilEinstellung.EinstellungNumerisch);
            Assert.Equal(string.Empty, editor.RvFließwegFilter);
        }

        /// <summary>
        /// The report's calculation settings page, as the print service builds it for the report model: the steel pipes the
        /// design used with their series, the velocities and R-values per network section, the valve authorities and the
        /// balancing limits of the heating options, the heating water at 60 °C.
        /// </summary>
        [Fact]
        public void Die_Berechnungsvorgaben_nennen_die_verwendeten_Rohre_und_die_Vorgaben_der_Optionen()
        {
            var ergebnis = HeizungsRechenkernAbgleichTests.Berechne(HeizungsRechenkernAbgleichTests.Netz(mitPumpe: true), new List<IMessage>());
            // Only the product data are needed; the pipe options from the out parameter are
            // discarded.
            var productData = HeizungsRechenkernAuslegungTests.ProductData(out _);
            var stahl = new Produktfolge { Id = "ST", Name = "Stahl" };
            // Six products, DN 10 to DN 40, each linked under the prefix "TAL" with an article
            // such as "ST15", so every diameter the design may choose is found in the series.
            stahl.Produkte.AddRange(new[] { 10, 15, 20, 25, 32, 40 }.Select(dn => new ProduktfolgeItem { DatanormLink = new DatanormLink("TAL", "ST" + dn) }));
            var rohrfolgen = new Mock<IRohrfolgeProvider>();
            // A single heating group maps the pipe symbol "HZ_Rohr" to the steel series.
            rohrfolgen.Setup(r => r.GetGruppierteRohrfolgenMitRohrSymbols()).Returns(new[] { new RohrfolgeMitRohrSymbol("HZ_Rohr", stahl) }.GroupBy(r => "Heizung"));
            // Any section type and medium get the steel series, which is why every pipe row below
            // is named "Stahl".
            rohrfolgen.Setup(r => r.GetDefaultRohrfolge(It.IsAny<TeilstreckenTyp>(), It.IsAny<Medium>())).Returns(stahl);
            var d = HeizungsOptionenDefaults.Defaults;
            // The options object passed to the service is the converted view model, and the
            // assertions below compare the page against that same instance.
            var optionen = HeizungsOptionenToOptionenViewModelConverter.Convert(new HeizungsOptionen(d.HeizungsErfassungsOptionen,
                new HeizungsBerechnungsOptionen(d.HeizungsBerechnungsOptionen.DimensioningOptions, d.HeizungsBerechnungsOptionen.AbgleichOptions, HeizungsRechenkernAuslegungTests.Temperaturen,
                    d.HeizungsBerechnungsOptionen.TrinkwasserErwärmungsOptionen, d.HeizungsBerechnungsOptionen.HeizungsBauteilEigenschaftenOptionen),
                "TAL", true, false, new SymbolToProduktfolgeMappingOptionen[0], d.AusgeblendeteRohre, d.VerlegeArten));
            var dokumentName = "Haus";
            var printService = new Mock<IPrintServiceUI>();
            // Moq returns the value held in the out variable at setup time, so the service reads
            // "Haus" as the document name.
            printService.Setup(p => p.TryGetEnvironmentValue("Dokument.Name", out dokumentName)).Returns(true);
            // DefaultValue.Mock makes unset members return further mocks instead of null.
            var materialRepository = new Mock<IMaterialRepository> { DefaultValue = DefaultValue.Mock }.Object;
            var bauteilFactory = new HeizungsTeilstreckenBauteilViewModelFactory(materialRepository);
            // The options and the pipe series provider are handed over as delegates; the many null
            // arguments are collaborators this page model does not touch.
            var service = new HeizungsReportPrintService(printService.Object, new IMessage[0], materialRepository, null, bauteilFactory,
                new HeizungsFließwegViewModelsFactory(bauteilFactory, materialRepository), () => optionen, productData, () => rohrfolgen.Object, null, null, null, null, null,
                Derivat.DE_N, null, _directory, _directory);

            // as CreateHeizungsReportModel hands it to the report model
            var vorgaben = (BerechnungsVorgabenReportModel)typeof(HeizungsReportPrintService)
                .GetMethod("CreateBerechnungsvorgabenReportModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { ergebnis });

            Assert.Equal("Haus", vorgaben.DocumentName);
            Assert.True(vorgaben.HatHeizung);
            Assert.False(vorgaben.HatKälte);
            // The page has one row per nominal diameter the designed sections use, compared after
            // sorting both sides in ascending order.
            Assert.Equal(ergebnis.AlleTeilstrecken.Select(ts => ts.Rohr.Nennweite).Distinct().OrderBy(dn => dn), vorgaben.RohrEigenschaften.Select(r => r.Rohr.Nennweite).OrderBy(dn => dn));
            Assert.All(vorgaben.RohrEigenschaften, r => Assert.Equal("Stahl", r.Rohrbezeichnung));
            var netzabschnitte = optionen.HeizungsDimensionierungsOptionenViewModel.NetzabschnittOptionen.Values;
            // The R-values appear in the same order as the network section options of the
            // dimensioning view model.
            Assert.Equal(netzabschnitte.Select(n => n.RWert), vorgaben.GeschwindigkeitenUndRwerteReportModels.Select(r => r.RWert));
            var abgleich = optionen.HeizungsHydraulischerAbgleichOptionenViewModel;
            // The order is fixed: thermostat valve authority first, then the riser valve
            // authority.
            Assert.Equal(new[] { abgleich.ThermostatVentilautorität.Value, abgleich.StrangarmarturenVentilautorität.Value }, vorgaben.VentilautoritätReportModels.Select(v => v.Autorität));
            Assert.Equal(abgleich.MaximalZulässigerRestdruck.InHPa, vorgaben.WarnungBeiRestdruckGrößerAls);
            // water at the mean of 70 and 50 °C
            Assert.InRange(Assert.Single(vorgaben.FluidReportModelsHeizung).Dichte.InKgProM3, 982, 984);
        }
    }
}
