/*
 * One product of a room's equipment, named by its manufacturer id and article number.
 */
using Talrovel.Raumbuch.Modell.DDD;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class AusstattungsProdukt : ValueObject<string>
	{
		public AusstattungsProdukt(string hersteller, string artikelnummer) : base($"{hersteller}:{artikelnummer}")
		{
			Hersteller = hersteller;
			Artikelnummer = artikelnummer;
		}

		public string Hersteller { get; }

		public string Artikelnummer { get; }
	}
}
