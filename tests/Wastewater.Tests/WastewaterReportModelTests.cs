using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using evrilix.Reporting;
using Moq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.WasteWater;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Services;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;

namespace Wastewater.Tests
{
    /// <summary>
    /// The wastewater report (277) of the drainage system the kernel designs (a WC and a washbasin on a
    /// main-vented stack): the generator, built as the report's print service builds it, fills the
    /// tables that need no WPF picture, and the report model goes to the List &amp; Label stand-in.
    /// </summary>
    [Collection(WastewaterFlowTests.BauteilbibliothekStub)]
    public sealed class WastewaterReportModelTests : IDisposable
    {
        private class Layout : ISeitenLayoutOptionen
        {
            public string Firmenlogo => string.Empty;
            public string FußzeileLinks1 => string.Empty;
            public string FußzeileLinks2 => string.Empty;
            public string FußzeileLinks3 => string.Empty;
            public string FußzeileMitte1 => string.Empty;
            public string FußzeileMitte2 => string.Empty;
            public string FußzeileMitte3 => string.Empty;
            public string FußzeileRechts1 => string.Empty;
            public string FußzeileRechts2 => string.Empty;
            public string FußzeileRechts3 => string.Empty;
            public string Kopfzeile1 => string.Empty;
            public string Kopfzeile2 => string.Empty;
        }

        private class Environment : IVariableEnvironmentProvider
        {
            public VariableEnvironment CurrentEnvironment { get; } = new VariableEnvironment(new Dictionary<string, string>());
        }

        private class PrintService : ListAndLabelPrintService
        {
            // the layouts shipped in the program folder (the test's output folder, the current folder of the run)
            public PrintService(string directory) : base(directory, () => new Layout(), new Environment())
            {
            }

            protected override ReportLayout GetLayout(object reportModel) => GetReportLayouts(reportModel).FirstOrDefault();
        }

        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Wastewater.Tests." + Guid.NewGuid().ToString("N"));

        public WastewaterReportModelTests() => Directory.CreateDirectory(_directory);

        public void Dispose() => Directory.Delete(_directory, true);

        private static Dictionary<string, object> Zeile(Record record) => record.Fields.ToDictionary(f => f.Name, f => f.Value);

        // the generator as the report's print service builds it, on the kernel's design of the test's drainage system
        private static object Generator(string projektPostleitzahl, out IAbwasserAuslegungsErgebnis ergebnis)
        {
            var meldungen = new List<IMessage>();
            var kern = AbwasserRechenkernAuslegungTests.Kern(meldungen, out var rohrOptions);
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(), AbwasserRechenkernAuslegungTests.Erfassung, null);
            var optionen = AbwasserRechenkernAuslegungTests.Optionen();
            ergebnis = (IAbwasserAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, optionen, rohrOptions);

            var dokument = new Mock<IDocumentDataRepository>();
            dokument.Setup(d => d.LoadObject<TeilstreckenTypSpezifischeOptionenModel>(null, null)).Returns(new TeilstreckenTypSpezifischeOptionenModel());
            return new WasteWaterReportGenerator(meldungen, ergebnis, dokument.Object, optionen.DimensioningOptions.AbwasserTeilstreckenOptionen,
                () => new Mock<IRohrfolgeProvider>().Object, new Mock<IAktiveRohrfolgenRepository>().Object, new Mock<IProductData> { DefaultValue = DefaultValue.Mock }.Object,
                new Mock<ITeilstreckenTypToBauteilIdMapper>().Object, new ProgressManager(), new Mock<Talrovel.Core.Material.Contracts.IMaterialRepository>().Object,
                new Mock<IMessageGroupProvider>().Object, new Mock<ICadImageHighlightService>().Object,
                new Mock<Talrovel.Material.Articles.Contract.Repositories.IManufacturerRepository>().Object, () => projektPostleitzahl,
                optionen.DimensioningOptions.RegenwasserOptionen, new DachflächenRepository());
        }

        // CreateReportDataModel also draws each section's kind of pipe with WPF (Dispatcher.Invoke), which Mono lacks:
        // the tables that need no picture are taken as it takes them
        private static Table Tabelle(object generator, string methode) =>
            (Table)generator.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(generator, null);

        [Fact]
        public void Der_Bericht_der_ausgelegten_Entwaesserung_nennt_Rohre_und_Optionen_und_geht_an_die_Berichtsmaschine()
        {
            var generator = Generator(string.Empty, out var ergebnis);
            var tabellen = new[] { "GetVerwendeteRohrreihenTabelle", "GetBerechnungsOptionenTabelle", "GetDruckentwässerungsVoreinstellungenTabelle" }
                .Select(m => Tabelle(generator, m)).ToArray();
            Table Namens(string name) => tabellen.Single(t => t.Name == name);

            // the pipe series the design used: DN 100 (collecting pipe, stack, WC, vent) and DN 40 (washbasin)
            var rohre = Namens("VerwendeteRohrreihen").Records.Select(Zeile).ToArray();
            Assert.Equal(new[] { 40, 100 }, rohre.Select(r => (int)r["Nennweite"]).OrderBy(dn => dn));
            Assert.Equal(104.6, ((Talrovel.Common.Domaintypes.Geometrie.Durchmesser)rohre.Single(r => (int)r["Nennweite"] == 100)["Innendurchmesser"]).InMilliMeter, 6);

            // the options of the foul water the design ran with, per flow regime: 1 % running in, 0.5 % running, none in the stack
            var zeilen = Namens("Berechnungsoptionen").Records.Select(Zeile).ToArray();
            Assert.All(zeilen, z => Assert.False((bool)z["MediumNachDinBerechnet"]));
            Assert.Equal(new[] { "Schmutzwasser anlaufend: 1", "Schmutzwasser fallend: 0", "Schmutzwasser laufend: 0.5" },
                zeilen.Select(z => z["Teilstreckentyp"] + ": " + ((Talrovel.Common.Domaintypes.Verhältnis)z["Gefälle"]).InProzent.ToString(System.Globalization.CultureInfo.InvariantCulture)).OrderBy(z => z));

            // the project has no postcode: the rain table names no place
            Assert.Null(Zeile(Namens("DruckentwässerungsVoreinstellungen").Records.Single())["Ort"]);

            var bericht = new WasteWaterReportModel(ergebnis, new ProgressManager(), Enumerable.Empty<Field>(), tabellen, "AbwasserReport",
                WasteWaterReportOptions.CreateDefault(), ergebnis.Fließwege.Count());
            Assert.Equal("Abwasserberechnung", bericht.ReportBezeichnung);
            // the test product data holds no insulation and no fixture products: the design ends with errors, and the report says so
            Assert.False((bool)bericht.GetVariables().Single(v => v.Name == "IsCalculationResultValid").Value);

            var service = new PrintService(_directory);
            var ziel = Path.Combine(_directory, "Abwasser.pdf");
            service.ExportReport(bericht, service.GetReportLayouts(bericht).Single(), LlExportTarget.PDF, ziel);
            var text = File.ReadAllText(ziel);
            Assert.Contains("ReportBezeichnung = Abwasserberechnung", text);
            Assert.Contains("VerwendeteRohrreihen", text);
        }

        [Fact]
        public void Mit_der_Postleitzahl_des_Projekts_nennt_die_Regentabelle_den_Ort()
        {
            var zeile = Zeile(Tabelle(Generator("01067", out _), "GetDruckentwässerungsVoreinstellungenTabelle").Records.Single());

            Assert.Equal("01067", zeile["Postleitzahl"]);
            Assert.Equal("Dresden", zeile["Ort"]);
        }

        [Fact]
        public void Der_Druckdienst_waehlt_fuer_den_Bericht_die_unguenstigsten_Fliesswege_der_ausgelegten_Entwaesserung_vor()
        {
            var kern = AbwasserRechenkernAuslegungTests.Kern(new List<IMessage>(), out var rohrOptions);
            var modell = kern.BerechneTeilstreckenModell(AbwasserRechenkernAuslegungTests.Netz(), AbwasserRechenkernAuslegungTests.Erfassung, null);
            var ergebnis = (IAbwasserAuslegungsErgebnis)kern.BerechneAuslegungsErgebnis(modell, AbwasserRechenkernAuslegungTests.Optionen(), rohrOptions);

            // the options editor that the print service hands the preview (CreatePrintService itself maps it to its WPF
            // control, and the report model draws each section's kind of pipe with Dispatcher.Invoke: Mono has neither)
            var editor = (WasteWaterReportOptionsEditorViewModel)typeof(WasteWaterReportPrintService)
                .GetMethod("CreateOptionsViewModel", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { _directory, _directory, _directory, new Mock<IUserDataRepository>().Object, ergebnis, null, null, null });
            editor.Model = WasteWaterReportOptions.CreateDefault();

            // one flow path preselected: the worst of the one drainage system (the kernel lists it first), the foul water from
            // the sewer through four sections, not the stack's vent
            var vorgewählt = ergebnis.Fließwege.Single(f => f.LaufendeNummer.ToString() == editor.FließwegFilter);
            Assert.Equal(ergebnis.Abwassersysteme.Single().Fließwege.First().LaufendeNummer, vorgewählt.LaufendeNummer);
            Assert.Equal(Talrovel.Common.Domaintypes.Hydraulik.Medium.Schmutzwasser, vorgewählt.Medium);
            Assert.Equal(4, vorgewählt.Teilstrecken.Count());
            editor.SelectAlleFließwegeCommand.Execute(null);
            Assert.Equal("", editor.WasteWaterReportOptions.FließwegFilter);
        }

        [Fact]
        public void Nach_einer_abgebrochenen_Aktualisierung_laesst_sich_der_Bericht_wieder_aktualisieren()
        {
            var fortschritt = new ProgressManager();
            ProgressEvent angezeigt = null;
            fortschritt.Progress += (s, e) => angezeigt = e;
            var bericht = new WasteWaterReportModel(new Mock<IAbwasserAuslegungsErgebnis>().Object, fortschritt, Enumerable.Empty<Field>(), new Table[0],
                "AbwasserReport", WasteWaterReportOptions.CreateDefault(), 1);

            // the user cancels the refresh while the report is being built
            bericht.Refresh();
            angezeigt.IsCanceled = true;
            Assert.Throws<Talrovel.Common.UiServices.OperationCanceledByUserException>(() => bericht.IncrementProgress());

            // a later refresh of the same report runs again, with a new progress the user has not cancelled
            bericht.Refresh();
            Assert.False(angezeigt.IsCanceled);
        }
    }
}
