/*
 * Holds one named group of report rows; the sanitized name becomes the table's id in the DITA
 * output.
 */
using System.Collections.Generic;

namespace Talrovel.Studio.SymbolReport;

public class Table
{

	public Table(string name, IEnumerable<DitaTemplates.Row> rows)
	{
		Name = name;
		Rows = rows;
	}

	public string Name { get; private set; }

	public IEnumerable<DitaTemplates.Row> Rows { get; private set; }

	public string UniqueId => Services.SymbolExtensions.Sanitize(Name);
}
