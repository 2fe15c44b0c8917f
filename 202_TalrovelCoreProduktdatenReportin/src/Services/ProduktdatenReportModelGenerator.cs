/*
 * Turns product rows into a ProduktdatenReportModel holding a single table named Articles, with
 * one record per row in input order. Each record exposes row values under fixed field names. Some
 * fields are raw properties such as HerstellerId, and others are derived ones such as
 * KategorieUndName, Bezeichnung and IstHistorisch.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Produktdaten.Reporting.ReportModels;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Produktdaten.Reporting.Services;

public class ProduktdatenReportModelGenerator : IReportGenerator
{
	public ProduktdatenReportModel CreateReportDataModel(IEnumerable<ProduktDatenZeile> produkte)
	{
		var allTables = new List<Table>();

		var articlesTable = GetArticlesTable(produkte);
		allTables.Add(articlesTable);
		
		return new ProduktdatenReportModel(allTables);
	}

	public void IncrementProgress()
	{
	}

	private Table GetArticlesTable(IEnumerable<ProduktDatenZeile> produkte)
	{
		// Materialized so the input is enumerated once, here; an empty input produces an empty
		// table.
		var records = produkte.Select(CreateRecord).ToArray();

		var table = new Table("Articles", records);
		return table;
	}


	private Record CreateRecord(ProduktDatenZeile produkt)
	{
		// The Hersteller field carries HerstellerId, while HerstellerName has a field of its own;
		// the field names are the keys the values are stored under in each record.
		return new Record(
			new Field("Hersteller", typeof(string), produkt.HerstellerId),
			new Field("Produktfolge", typeof(string), produkt.ProduktfolgenName),
			new Field("BezeichnungZeile1", typeof(string), produkt.Kurztext1),
			new Field("BezeichnungZeile2", typeof(string), produkt.Kurztext2),
			new Field("ArtikelNummer", typeof(string), produkt.ArtikelId),
			new Field("IstRohrProdukt", typeof(string), produkt.ProduktArt == ProduktArt.Rohr),
			new Field("ProduktArt", typeof(string), produkt.ProduktArtDescription),
			new Field("SymbolOrRohrsystemName", typeof(string), produkt.SymbolOrRohrsystemName),
			new Field("IstHistorisch", typeof(bool), produkt.IstHistorisch),
			new Field("Bezeichnung", typeof(string), produkt.Bezeichnung),
			new Field("GewerkName", typeof(string), produkt.GewerkName),
			new Field("HerstellerName", typeof(string), produkt.HerstellerName),
			new Field("Kategorie", typeof(string), produkt.BauteilKategorie),
			new Field("KategorieUndName", typeof(string), produkt.KategorieUndName)
			);
	}
}
