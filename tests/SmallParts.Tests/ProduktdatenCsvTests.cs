/*
 * Tests the product-data report outputs. Zeile builds a report row in which only manufacturer,
 * article and second short text vary. WriteCsv sorts the rows with ProdukteSortierer, writes them
 * with CsvGenerator to a temporary file, reads the lines back and deletes the file. The CSV tests
 * check the header, the sort order, the quoting of semicolons, line breaks inside cells and null
 * cells. The PDF test builds the report model with its cover sheet, prints it through
 * PrintToPdfService and reads the output back as text to check which layouts were used and which
 * values were printed.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Core.Produktdaten.Reporting;
using Talrovel.Core.Produktdaten.Reporting.Services;
using Talrovel.Material.Articles.Contract;
using Talrovel.Printing.ListAndLabel.Services;
using Xunit;

namespace SmallParts.Tests
{
	/// <summary>
	/// The CSV output of the product-data report program (105, "/csv"): the rows sorted by ProdukteSortierer and written
	/// by CsvGenerator, as PdfOrCsvCreator joins them.
	/// </summary>
	public class ProduktdatenCsvTests
	{
		/// <summary>
		/// HerstellerId is the lower-cased name; every other field is the same for all rows.
		/// </summary>
		private static ProduktDatenZeile Zeile(string hersteller, string artikel, string kurztext2)
		{
			return new ProduktDatenZeile
			{
				HerstellerId = hersteller.ToLower(), HerstellerName = hersteller, GewerkName = "Trinkwasser",
				HerkunftsTyp = HerkunftsTyp.Hydraulisch, ProduktArt = ProduktArt.Rohr, SymbolOrRohrsystemName = "Verbundrohr",
				ProduktfolgenName = "PF1", ArtikelId = artikel, Kurztext1 = "Rohr", Kurztext2 = kurztext2,
				SalesStatus = SalesStatus.Available, NachfolgerProduktLinks = string.Empty, Nachfolger1Kurztext = string.Empty
			};
		}

		private static string[] WriteCsv(params ProduktDatenZeile[] zeilen)
		{
			// A GUID in the name keeps concurrent runs from writing to the same file.
			var datei = Path.Combine(Path.GetTempPath(), "Produkte " + Guid.NewGuid().ToString("N") + ".csv");
			try
			{
				// Sorted first and then written, in the same order PdfOrCsvCreator uses.
				new CsvGenerator().SaveToCsvFile(new ProdukteSortierer().SortiereProdukte(zeilen).ToArray(), datei);
				return File.ReadAllLines(datei);
			}
			finally
			{
				// The temporary file is removed even when writing or reading fails.
				File.Delete(datei);
			}
		}

		[Fact]
		public void Csv_HasTheHeaderAndOneSortedLinePerProduct()
		{
			// Zeta is passed first, but Alpha must come out first after sorting.
			var zeilen = WriteCsv(Zeile("Zeta", "200", "16x2"), Zeile("Alpha", "100", "20x2"));

			// One header line plus one line per product.
			Assert.Equal(3, zeilen.Length);
			Assert.StartsWith("HerstellerName;GewerkName;ProduktArtDescription;KategorieUndName;ProduktfolgenName;ArtikelId;", zeilen[0]);
			Assert.StartsWith("Alpha;Trinkwasser;", zeilen[1]);
			// Column order after the manufacturer: product line, article, short text 1, short text
			// 2.
			Assert.Contains(";PF1;100;Rohr;20x2;", zeilen[1]);
			Assert.StartsWith("Zeta;", zeilen[2]);
		}

		[Fact]
		public void Csv_QuotesCellsWithSemicolonsAndKeepsEachProductOnOneLine()
		{
			// A semicolon in the manufacturer and a CRLF inside the second short text.
			var zeilen = WriteCsv(Zeile("Alpha; Beta", "100", "DN 20\r\nPN 10"));

			// The embedded line break must not split the product over two lines; it comes out as a
			// space.
			Assert.Equal(2, zeilen.Length);
			Assert.StartsWith("\"Alpha; Beta\";", zeilen[1]);
			Assert.Contains(";DN 20 PN 10;", zeilen[1]);
		}

		[Fact]
		public void Csv_WritesAnEmptyCellForAProductWithoutSecondShortText()
		{
			var zeilen = WriteCsv(Zeile("Alpha", "100", null));

			Assert.Equal(2, zeilen.Length);
			// A null short text yields an empty cell between two semicolons.
			Assert.Contains(";PF1;100;Rohr;;", zeilen[1]);
		}

		/// <summary>
		/// The PDF output ("/pdf"): the report model with its cover sheet, printed as PdfOrCsvCreator prints it through the
		/// PDF print service, with the layouts shipped in the program folder (the test's output folder, the current folder
		/// of the run).
		/// </summary>
		[Fact]
		public void Pdf_HasTheCoverSheetWithTheVersionAndOneRowPerProduct()
		{
			// Product name "Studio" and version "3.1.0" go into the cover sheet.
			var reportModel = new ProduktdatenReportService().CreateReportModel(new[] { Zeile("Alpha", "100", "20x2"), Zeile("Zeta", "200", "16x2") }, "Studio", "3.1.0");
			var datei = Path.Combine(Path.GetTempPath(), "Produkte " + Guid.NewGuid().ToString("N") + ".pdf");
			try
			{
				// The factory builds the PDF print service from the page layout and the
				// environment it is given.
				ProduktdatenReportService.PrintToPdf(reportModel, datei, "Studio 3.1.0", (seitenLayout, umgebung) => new PrintToPdfService(seitenLayout, umgebung));
				var text = File.ReadAllText(datei);

				// Each layout used shows up as a "[Report]" line: the cover sheet first, then the
				// product report.
				Assert.Equal(new[] { "[Report] DeckblattReportModelProdukte.lst", "[Report] ProduktdatenReport.lst" }, text.Split('\n').Where(l => l.StartsWith("[Report]")).Select(l => l.Trim()));
				Assert.Contains("StudioVersionNumber = 3.1.0", text);
				Assert.Contains("Footer.Left1 = Studio 3.1.0", text);
				// One "Hersteller=" line per product row, two in total.
				Assert.Equal(2, text.Split('\n').Count(l => l.StartsWith("Hersteller=")));
			}
			finally
			{
				File.Delete(datei);
			}
		}
	}
}
