/*
 * Sorts two product rows and turns them into a report model, then checks that the model has one
 * "Articles" table with one record per row. The records are ordered by manufacturer, and their
 * combined and flag fields are derived from each row.
 */
using System.Linq;
using Talrovel.Core.Produktdaten.Reporting;
using Talrovel.Core.Produktdaten.Reporting.Services;
using Talrovel.Material.Articles.Contract;
using Xunit;

namespace SmallParts.Tests
{
	public class ProduktdatenReportTests
	{
		/// <summary>
		/// Only manufacturer, article, kind, name and status vary here. HerstellerName is the
		/// upper-cased id and the short texts are fixed, so every row's Bezeichnung is expected as
		/// "Kugelhahn DN 20".
		/// </summary>
		private static ProduktDatenZeile Zeile(string hersteller, string artikel, ProduktArt art, string name, SalesStatus status = SalesStatus.Available)
		{
			return new ProduktDatenZeile
			{
				HerstellerId = hersteller, HerstellerName = hersteller.ToUpper(), GewerkName = "Heizung",
				HerkunftsTyp = HerkunftsTyp.Hydraulisch, ProduktArt = art, SymbolOrRohrsystemName = name,
				BauteilKategorie = "Armaturen", ProduktfolgenName = "PF1", ArtikelId = artikel,
				Kurztext1 = "Kugelhahn", Kurztext2 = "DN 20", SalesStatus = status
			};
		}

		[Fact]
		public void ReportModel_HoldsOneSortedRecordPerProduct()
		{
			var produkte = new[]
			{
				Zeile("zeta", "200", ProduktArt.Rohr, "Stahlrohr"),
				Zeile("alpha", "100", ProduktArt.Symbol, "Kugelhahn", SalesStatus.NoLongerAvailable)
			};

			// "zeta" comes first in the input, so finding "alpha" at index 0 afterwards shows that
			// the sorter reordered the rows.
			var sortiert = new ProdukteSortierer().SortiereProdukte(produkte).ToArray();
			var model = new ProduktdatenReportModelGenerator().CreateReportDataModel(sortiert);

			var table = model.Tables.Single();
			Assert.Equal("Articles", table.Name);
			var records = table.Records.Select(r => r.Fields.ToDictionary(f => f.Name, f => f.Value)).ToArray();
			Assert.Equal(2, records.Length);
			Assert.Equal("alpha", records[0]["Hersteller"]);
			// For the symbol, the category and the name are joined with " / ". The pipe row's
			// value below is its name alone.
			Assert.Equal("Armaturen / Kugelhahn", records[0]["KategorieUndName"]);
			// The NoLongerAvailable status given to this row is what makes IstHistorisch true.
			Assert.Equal(true, records[0]["IstHistorisch"]);
			Assert.Equal("Kugelhahn DN 20", records[0]["Bezeichnung"]);
			Assert.Equal(true, records[1]["IstRohrProdukt"]);
			Assert.Equal("Stahlrohr", records[1]["KategorieUndName"]);
		}
	}
}
