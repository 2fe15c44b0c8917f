/*
 * Writes product rows to a semicolon-separated UTF-8 file: a header of column names, then one line
 * per product, with every field terminated by a semicolon. Fields containing a semicolon are
 * quoted. Line breaks inside a row are flattened to spaces so each product stays on one physical
 * line.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.Utilities.Attributes;
namespace Talrovel.Core.Produktdaten.Reporting.Services;

public class CsvGenerator
{
	public void SaveToCsvFile(IEnumerable<ProduktDatenZeile> produkte, string fileName)
	{
		// The header is placed before the rows and the whole array is built before writing; an
		// empty input still yields a file containing just the header line.
		var lines = new[] { CreateCsvHeaderZeile() }.Concat(produkte.Select(CreateProduktZeile)).ToArray();

		File.WriteAllLines(fileName, lines, Encoding.UTF8);
	}

	private string CreateCsvHeaderZeile()
	{
		return AddColumn(nameof(ProduktDatenZeile.HerstellerName)) +
				AddColumn(nameof(ProduktDatenZeile.GewerkName)) +
				AddColumn(nameof(ProduktDatenZeile.ProduktArtDescription)) + 
				AddColumn(nameof(ProduktDatenZeile.KategorieUndName)) +
				AddColumn(nameof(ProduktDatenZeile.ProduktfolgenName)) +
                AddColumn(nameof(ProduktDatenZeile.ArtikelId)) +
					AddColumn(nameof(ProduktDatenZeile.Kurztext1)) +
					AddColumn(nameof(ProduktDatenZeile.Kurztext2)) +
                AddColumn("Verkaufsstatus") +
                AddColumn("Auslaufdatum") +
                AddColumn("Nachfolger") +
                AddColumn(nameof(ProduktDatenZeile.Nachfolger1Kurztext))
				;
	}

	private string CreateProduktZeile(ProduktDatenZeile datenZeile)
	{
		var verkaufsstatus = EnumTranslator.GetDisplayValue(datenZeile.SalesStatus, null);
		// A missing discontinuation date becomes an empty field; a present date uses the current
		// culture's short date format.
		var auslaufdatum = datenZeile.DiscontinuedStart.HasValue ? datenZeile.DiscontinuedStart.Value.ToShortDateString() : "";

		// Line breaks are replaced after the columns are joined, so even a quoted field keeps its
		// row on one line. "\r\n" is replaced first so it becomes one space, not two.
		return (AddColumn(datenZeile.HerstellerName) +
				AddColumn(datenZeile.GewerkName) +
				AddColumn(datenZeile.ProduktArtDescription) +
				AddColumn(datenZeile.KategorieUndName) +
				AddColumn(datenZeile.ProduktfolgenName) +
                AddColumn(datenZeile.ArtikelId) +
					AddColumn(datenZeile.Kurztext1) +
					AddColumn(datenZeile.Kurztext2) +
                AddColumn(verkaufsstatus) +
                AddColumn(auslaufdatum) +
                AddColumn(datenZeile.NachfolgerProduktLinks) +
                AddColumn(datenZeile.Nachfolger1Kurztext)
				)
                .Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
	}

	private string AddColumn(string column)
	{
		// Only a semicolon triggers quoting, and then embedded quotes are doubled: a;"b becomes
		// "a;""b";. A null column writes just the separator.
		if (column != null && column.Contains(';'))
			return "\"" + column.Replace("\"", "\"\"") + "\";";
		else
			return $"{column};";
	}
}
