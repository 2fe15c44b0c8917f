/*
 * Tests of the ProductTool console program, which takes an article sheet and a copied library and
 * changes the component files. Flagged rows delete an article from a product series, add one, or
 * move one into another series named in the row. WriteSheet builds the workbook with shared
 * strings. Each test runs the program with a newline on standard input, then reloads the
 * components with XmlPersistenceManager and checks their product series.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Talrovel.Core.BauteilLibrary.Persistence;
using Xunit;

namespace Material.Tests
{
    public class ProductToolTests : TempFolder
    {
        /// <summary>
        /// Header texts of the full sheet. The second test gives only four of them, at other
        /// positions, so the program is expected to find columns by header text rather than by
        /// position.
        /// </summary>
        private static readonly string[] Columns =
            { "HerstellerName", "ProduktfolgenName", "KategorieUndName", "ArtikelId", "ArtikelId löschen", "ArtikelID hinzufügen", "ProduktfolgenName ändern" };

        [Fact]
        public void DeletesAddsAndMovesTheArticlesOfTheSheetInTheComponentFiles()
        {
            var library = CopyLibrary();
            // Columns goes in as the first of the params rows, so row one holds the headers; each
            // later row is one article with its flags set to ja, nein or empty.
            var sheet = WriteSheet(Path.Combine(Dir, "Artikel.xlsx"), Columns,
                new[] { "neutral", "Standard", "Trinkwasser / Armaturen / Absperrventil", "AV-20", "ja", "", "" },
                new[] { "neutral", "Standard", "Trinkwasser / Armaturen / Absperrventil", "AV-25", "", "ja", "" },
                // An empty cell in the middle is left out of the sheet's XML, as Excel does.
                new[] { "neutral", "Groß", "Trinkwasser / Messgeräte / Wasserzähler", "WZ-5", null, "ja", "nein" },
                new[] { "neutral", "Messing", "Trinkwasser / Armaturen / Absperrventil", "AV-15", "", "", "ja" });

            // The program gets a newline on standard input; Run closes the input after writing it.
            var (exitCode, _) = Run("Talrovel.ProductTool.exe", $"\"{sheet}\" \"{library}\"", "\n");

            Assert.Equal(0, exitCode);
            var ventil = XmlPersistenceManager.LoadBauteil(Path.Combine(library, "Trinkwasser", "AbsperrVentil.component"));
            var standard = ventil.ComponentProductInformation.GetGewerkProduktfolgenGruppen()["Trinkwasser"].Produktfolgen.Single();
            // Standard starts with AV-15 and AV-20, as the second test shows. Deleting AV-20,
            // adding AV-25 and moving AV-15 to Messing leaves AV-25 alone.
            Assert.Equal(new[] { "AV-25" }, standard.Produkte.Select(p => p.DatanormLink.ArtikelId));
            // No group of the trade has the sequence: it is made in the component's own group.
            var messing = ventil.ComponentProductInformation.ProduktfolgenGruppe.Produktfolgen.Single();
            Assert.Equal("Messing", messing.Name);
            Assert.Equal("AV-15", messing.Produkte.Single().DatanormLink.ArtikelId);

            var zaehler = XmlPersistenceManager.LoadBauteil(Path.Combine(library, "Trinkwasser", "Wasserzaehler.component"));
            // Adding WZ-5 to the sequence Groß creates it in the component's own group, and the
            // test expects it to get the id "2".
            var gross = zaehler.ComponentProductInformation.ProduktfolgenGruppe.Produktfolgen.Single(p => p.Name == "Groß");
            Assert.Equal("2", gross.Id);
            Assert.Equal("WZ-5", gross.Produkte.Single().DatanormLink.ArtikelId);
            // Texts the tool doesn't touch keep their translation tags.
            Assert.Contains("Name=\"Translate$(Wasserzähler)\"", File.ReadAllText(Path.Combine(library, "Trinkwasser", "Wasserzaehler.component")));
        }

        [Fact]
        public void A_sheet_without_the_columns_of_other_tasks_deletes_its_articles()
        {
            var library = CopyLibrary();
            // only the columns a deletion reads: no manufacturer, no flags for adding or moving
            var sheet = WriteSheet(Path.Combine(Dir, "Loeschen.xlsx"),
                new[] { "ProduktfolgenName", "KategorieUndName", "ArtikelId", "ArtikelId löschen" },
                new[] { "Standard", "Trinkwasser / Armaturen / Absperrventil", "AV-20", "ja" });

            var (exitCode, _) = Run("Talrovel.ProductTool.exe", $"\"{sheet}\" \"{library}\"", "\n");

            Assert.Equal(0, exitCode);
            var ventil = XmlPersistenceManager.LoadBauteil(Path.Combine(library, "Trinkwasser", "AbsperrVentil.component"));
            var standard = ventil.ComponentProductInformation.GetGewerkProduktfolgenGruppen()["Trinkwasser"].Produktfolgen.Single();
            // Only AV-20 is removed and AV-15 stays, so a deletion needs none of the missing
            // columns.
            Assert.Equal(new[] { "AV-15" }, standard.Produkte.Select(p => p.DatanormLink.ArtikelId));
        }

        /// <summary>
        /// Writes the rows as a workbook with one sheet named Artikel. Every non-null value becomes
        /// a new shared string, appended even when the same text already exists, and its cell
        /// refers to it by index. Returns the given path.
        /// </summary>
        private static string WriteSheet(string path, params string[][] rows)
        {
            using (var document = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                var strings = workbookPart.AddNewPart<SharedStringTablePart>();
                strings.SharedStringTable = new SharedStringTable();
                var worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                var sheetData = new SheetData();
                worksheetPart.Worksheet = new Worksheet(sheetData);
                workbookPart.Workbook.AppendChild(new Sheets(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "Artikel" }));

                uint rowIndex = 1;
                foreach (var values in rows)
                {
                    var row = new Row { RowIndex = rowIndex };
                    // Column letters come from 'A' + i, so a row can have at most 26 columns, A to
                    // Z.
                    for (var i = 0; i < values.Length; i++)
                    {
                        // A null value writes neither a cell nor a shared string and leaves a gap
                        // in the row's cell references, as in the third row of the first test; an
                        // empty string still writes a cell.
                        if (values[i] == null)
                            continue;
                        strings.SharedStringTable.AppendChild(new SharedStringItem(new Text(values[i])));
                        // The index is the table's count minus one right after appending, which is
                        // the new string's position. With the seven headers of the first test
                        // taking 0 to 6, the first data row starts at 7.
                        row.AppendChild(new Cell
                        {
                            CellReference = (char)('A' + i) + rowIndex.ToString(),
                            DataType = CellValues.SharedString,
                            CellValue = new CellValue((strings.SharedStringTable.Count() - 1).ToString())
                        });
                    }

                    sheetData.AppendChild(row);
                    rowIndex++;
                }

                // Saving the workbook and disposing the document at the end of the using block
                // write the package to path.
                workbookPart.Workbook.Save();
            }

            return path;
        }
    }
}
