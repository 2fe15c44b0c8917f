using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Produktdaten.Reporting.Services
{
	/// <summary>
	/// Sortiert die Produktzeilen für die Ausgabe: nach Hersteller, Gewerk, Kategorie/Name, Produktfolge und Artikel.
	/// </summary>
	public class ProdukteSortierer
	{
		public IEnumerable<ProduktDatenZeile> SortiereProdukte(IEnumerable<ProduktDatenZeile> produkte)
		{
			return produkte
				.OrderBy(p => p.HerstellerName ?? p.HerstellerId)
				.ThenBy(p => p.GewerkName)
				.ThenBy(p => p.KategorieUndName)
				.ThenBy(p => p.ProduktfolgenName)
				.ThenBy(p => p.ArtikelId);
		}
	}
}
