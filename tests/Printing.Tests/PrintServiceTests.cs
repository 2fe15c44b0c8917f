/*
 * Exercises the report print service and its helpers on two kinds of report model. Data models are
 * built from fields, tables and records; object models are read through their properties.
 * FirstLayoutPrintService takes the first layout found for a model, so saving and exporting run
 * without a choice. TestSeitenLayout and TestEnvironment supply a footer with a placeholder and
 * the variable that fills it. The tests read the engine's output file as text, and read engine
 * data back through the reverse generator and the converter. xUnit builds one class instance per
 * test, so each test gets its own temporary folder, which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using evrilix.Reporting;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Converter;
using Talrovel.Printing.ListAndLabel.Services;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;

namespace Printing.Tests
{
    /// <summary>Page layout whose first footer names the project through a placeholder.</summary>
    internal class TestSeitenLayout : ISeitenLayoutOptionen
    {
        public string Firmenlogo => string.Empty;
        /// <summary>
        /// The $(Projekt.Name) placeholder is filled from the variable environment, so the export
        /// shows "Projekt Schule Nord".
        /// </summary>
        public string FußzeileLinks1 => "Projekt $(Projekt.Name)";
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

    internal class TestEnvironment : IVariableEnvironmentProvider
    {
        /// <summary>
        /// The only variable. Its key must match the text inside $(...) in the footer.
        /// </summary>
        public VariableEnvironment CurrentEnvironment { get; } = new VariableEnvironment(new Dictionary<string, string> { { "Projekt.Name", "Schule Nord" } });
    }

    /// <summary>
    /// The print service with the first layout of a model, as the preview picks it without asking; its layouts are the
    /// ones shipped in the program folder (the test's output folder, the current folder of the run).
    /// </summary>
    internal class FirstLayoutPrintService : ListAndLabelPrintService
    {
        public FirstLayoutPrintService(string directory)
            : base(directory, () => new TestSeitenLayout(), new TestEnvironment())
        {
        }

        /// <summary>
        /// FirstOrDefault yields null when no layout matches the model. The save test with the
        /// unknown layout id expects that case to end in a user abort.
        /// </summary>
        protected override ReportLayout GetLayout(object reportModel) => GetReportLayouts(reportModel).FirstOrDefault();
    }

    public class Leitung
    {
        public string Name { get; set; }
        public double Länge { get; set; }
    }

    public class Adresse
    {
        public string Ort { get; set; }
    }

    /// <summary>An object report model: read through the object data provider.</summary>
    public class LeitungsReport : ReportModel
    {
        public LeitungsReport() { Optionen = new ReportOptionen(); }

        public Adresse Adresse { get; set; } = new Adresse { Ort = "Kassel" };
        /// <summary>
        /// The provider flattens Adresse into the column Adresse.Ort and turns Leitungen into a
        /// child table with the rows L1 and L2.
        /// </summary>
        public List<Leitung> Leitungen { get; } = new List<Leitung> { new Leitung { Name = "L1", Länge = 2.5 }, new Leitung { Name = "L2", Länge = 4 } };

        /// <summary>
        /// Nothing to reload: the data are fixed when the model is built.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// The attribute offers Summe to the designer as a function, with its two parameters taken
        /// from the signature.
        /// </summary>
        [ReportMethod]
        public double Summe(double a, double b) => a + b;
    }

    internal class NichtDruckenModel : ReportDataModel
    {
        public NichtDruckenModel() : base(null, null, "Heizung", new ReportOptionen()) { }
        /// <summary>
        /// Print is false, so a master report leaves this sub report out when saving.
        /// </summary>
        public override bool Print => false;
    }

    public sealed class PrintServiceTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per instance keeps parallel or repeated runs apart.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Printing.Tests." + Guid.NewGuid().ToString("N"));

        public PrintServiceTests() => Directory.CreateDirectory(_directory);

        public void Dispose() => Directory.Delete(_directory, true);

        // printed with the room book's layout, or another the program ships
        private static ReportDataModel Heizung(string layoutId = "RaumbuchReport") => new ReportDataModel(
            new[] { new Field("Titel", typeof(string), "Heizkreise") },
            new[] { new Table("Heizkreise", new[] { new Record(new Field("Nr", typeof(int), 1), new Field("Leistung", typeof(double), 1.5)) }) },
            layoutId, new ReportOptionen { Variables = new List<PrintVariable>() }, "Heizung");

        [Fact]
        public void ExportReport_HandsTheReportDataAndPageLayoutToTheEngine()
        {
            var service = new FirstLayoutPrintService(_directory);
            var model = Heizung();
            var target = Path.Combine(_directory, "Heizung.pdf");

            // Single requires exactly one layout for the layout id RaumbuchReport.
            service.ExportReport(model, service.GetReportLayouts(model).Single(), LlExportTarget.PDF, target);

            // The assertions rely on the output holding "name = value" lines for fields and
            // variables, and one line per record.
            var text = File.ReadAllText(target);
            Assert.Contains("Titel = Heizkreise", text);
            Assert.Contains("ReportBezeichnung = Heizung", text);
            // The footer placeholder is filled from the variable environment.
            Assert.Contains("Footer.Left1 = Projekt Schule Nord", text);
            // A record is written as its fields joined with "; ", and the double 1.5 is written
            // with a point.
            Assert.Contains("Nr=1; Leistung=1.5", text);
            Assert.False(service.IsCancelled);
        }

        [Fact]
        public void SaveReport_OfAMasterReport_AppendsThePrintedSubReportsInOrder()
        {
            var service = new FirstLayoutPrintService(_directory);
            // Three sub reports in order: a cover with the DeckblattReportModel layout, a model
            // that declines printing, and a room book report.
            var master = new MasterReportModel(new ReportOptionen(), new ReportModel[] { Heizung("DeckblattReportModel"), new NichtDruckenModel(), Heizung() });

            // Result blocks until the task finishes. The preview is disposed when the check is
            // done.
            using (var preview = service.SaveReportFromReportModelAsync(master, null).Result)
            {
                var reports = File.ReadAllLines(preview.Filename).Where(l => l.StartsWith("[Report]")).ToArray();
                // The non-printing model leaves no line, so two of the three sub reports appear,
                // in the order given.
                Assert.Equal(new[] { "[Report] DeckblattReportModel.lst", "[Report] RaumbuchReport.lst" }, reports);
            }
        }

        [Fact]
        public void SaveReport_WithoutLayout_IsCancelled()
        {
            var service = new FirstLayoutPrintService(_directory);

            // No layout exists for "Unbekannt", so the lookup gives null and the save is aborted.
            // Wait wraps the abort in an AggregateException, whose inner exception is checked.
            var error = Assert.Throws<AggregateException>(() => service.SaveReportFromReportModelAsync(Heizung("Unbekannt"), null).Wait());
            Assert.IsType<LL_User_Aborted_Exception>(error.InnerException);
        }

        [Fact]
        public void ObjectModel_IsReadThroughItsPropertiesAndCollections()
        {
            var service = new FirstLayoutPrintService(_directory);
            var model = new LeitungsReport();
            var target = Path.Combine(_directory, "Leitungen.pdf");

            // The object model is exported with the layout found for a room book data model.
            service.ExportReport(model, service.GetReportLayouts(Heizung()).Single(), LlExportTarget.PDF, target);

            var text = File.ReadAllText(target);
            // Nested objects are flattened into columns, collections become child tables.
            Assert.Contains("Adresse.Ort=Kassel", text);
            Assert.Contains("[Leitungen]", text);
            Assert.Contains("Name=L2; Länge=4", text);
        }

        [Fact]
        public void CreateListLabel_OffersReportMethodsAndAbortsOnTheModelsRequest()
        {
            var model = new LeitungsReport();
            // Builds the engine for the model directly, without a print service, and the using
            // block disposes it.
            using (var label = ListLabelCreator.CreateListLabel(model, _directory, new TestEnvironment(), () => new TestSeitenLayout()))
            {
                var function = label.DesignerFunctions.Single();
                Assert.Equal("Summe", function.FunctionName);
                Assert.Equal(2, function.MinimalParameters);

                // After the model asks to abort its refresh, the next export throws the user-abort
                // exception instead of writing a file.
                model.AbortReportModelRefreshCallback();
                Assert.Throws<LL_User_Aborted_Exception>(() => label.Export(new ExportConfiguration(LlExportTarget.PDF, Path.Combine(_directory, "x.pdf"), null)));
            }
        }

        [Fact]
        public void ReverseGenerator_ReadsTheEnginesDataBackAsReportDataModel()
        {
            using (var label = ListLabelCreator.CreateListLabel(new LeitungsReport(), _directory, new TestEnvironment(), () => new TestSeitenLayout()))
            {
                // Rebuilds a universal data model from what the engine was given.
                var data = ListLabelReverseGenerator.GetUniversalDataModel(label);

                // The object model comes back as one root table named after its type. Its single
                // record holds the child tables.
                var root = data.Tables.Single();
                Assert.Equal("LeitungsReport", root.Name);
                var leitungen = root.Records.Single().Tables.Single(t => t.Name == "Leitungen");
                Assert.Equal(new[] { "L1", "L2" }, leitungen.Records.Select(r => r.Fields.Single(f => f.Name == "Name").Value));
                // The footer variable comes back with its placeholder already resolved.
                Assert.Equal("Projekt Schule Nord", data.GetVariables().Single(v => v.Name == "Footer.Left1").Value);
            }
        }

        [Fact]
        public void TablesWithoutSchemaRecord_AreReadBackAndConverted()
        {
            // a room with its radiators, and a table without rows
            var raum = new Record(new[] { new Table("Heizkörper", new[] { new Record(new Field("Typ", typeof(string), "22")) }) }, new Field("Raum", typeof(string), "Bad"));
            // Both tables are built without a schema record. Räume can take its structure from its
            // one row, but Heizkreise has no row at all.
            var model = new ReportDataModel(new[] { new Field("Titel", typeof(string), "Räume") },
                new[] { new Table("Räume", new[] { raum }), new Table("Heizkreise", new Record[0]) }, "RaumbuchReport", new ReportOptionen());

            using (var label = ListLabelCreator.CreateListLabel(model, _directory, new TestEnvironment(), () => new TestSeitenLayout()))
            {
                var data = ListLabelReverseGenerator.GetUniversalDataModel(label);
                Assert.Empty(data.Tables.Single(t => t.Name == "Heizkreise").Records);
                // The chain walks Räume, its only record, the Heizkörper table, that table's one
                // record and its single field, whose value is 22.
                Assert.Equal("22", data.Tables.Single(t => t.Name == "Räume").Records.Single().Tables.Single().Records.Single().Fields.Single().Value);
            }

            // The converter works without the engine. It gives Räume a schema record whose sub
            // tables name Heizkörper, taken from the row.
            var converted = ReportModel2ReportDataModelConverter.GetUniversalDataModel(model, new TestSeitenLayout());
            Assert.Empty(converted.Tables.Single(t => t.Name == "Heizkreise").Records);
            Assert.Equal(new[] { "Heizkörper" }, converted.Tables.Single(t => t.Name == "Räume").SchemaRecord.Tables.Select(t => t.Name));
        }
    }
}
