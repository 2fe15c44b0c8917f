/*
 * The room-climate requirement: whether the room is heated and cooled, and the design temperature
 * of each. A new requirement is heated to 20 °C and cooled to 24 °C.
 */
using System;
using System.Globalization;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class KlimaAnforderung : Raumanforderung
	{
		public static readonly KlimaAnforderung Empty = new KlimaAnforderung("(n.v.)");

		public KlimaAnforderung(string name) : base(name)
		{
		}

		public KlimaAnforderung(Guid id, string name) : base(id, name)
		{
		}

		public bool Beheizt { get; set; } = true;

		public double HeizungAuslegungstemperatur { get; set; } = 20d;

		public bool Gekühlt { get; set; } = true;

		public double KühlungAuslegungstemperatur { get; set; } = 24d;

		/// <summary>
		/// The name a requirement gets from its values, e.g. "Heizen 20 °C / Kühlen 24 °C".
		/// </summary>
		public static string ComputeDefaultName(bool istBeheizt, double heizungAuslegungstemperatur, bool istGekühlt, double kühlungAuslegungstemperatur)
		{
			var heizung = istBeheizt ? $"Heizen {heizungAuslegungstemperatur.ToString("0.#", CultureInfo.CurrentCulture)} °C" : "Ohne Heizung";
			var kühlung = istGekühlt ? $"Kühlen {kühlungAuslegungstemperatur.ToString("0.#", CultureInfo.CurrentCulture)} °C" : "Ohne Kühlung";
			return $"{heizung} / {kühlung}";
		}

		public override Raumanforderung ErzeugeKopie(string nameFürKopie)
		{
			return new KlimaAnforderung(nameFürKopie)
			{
				Beheizt = Beheizt,
				HeizungAuslegungstemperatur = HeizungAuslegungstemperatur,
				Gekühlt = Gekühlt,
				KühlungAuslegungstemperatur = KühlungAuslegungstemperatur,
				Notizen = Notizen
			};
		}
	}
}
