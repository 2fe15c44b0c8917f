/*
 * The interval after which a usage is expected to be interrupted (a tap used daily, every three
 * days or weekly).
 */
using Talrovel.Raumbuch.Modell.DDD;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class ErwarteteNutzungsunterbrechung : ValueObject<ErwarteteNutzungsunterbrechung.Intervall>
	{
		public enum Intervall
		{
			Täglich,
			DreiTäglich,
			Wöchentlich
		}

		public ErwarteteNutzungsunterbrechung(Intervall expectedInterval) : base(expectedInterval)
		{
			ExpectedInterval = expectedInterval;
		}

		public Intervall ExpectedInterval { get; }
	}
}
