/*
 * Holds a room's usage requirement: the usage kind id, a daily usage time, the active weekdays, a
 * list of dated interruptions and an expected interruption interval. New instances default to the
 * id "Wohngebäude", a 00:00-00:00 time and all seven weekdays. ErzeugeKopie builds a copy under a
 * new name, and so with a new Guid.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class Nutzung : Raumanforderung
	{
		/// <summary>
		/// The default is the enum member name, which is the same id string that Nutzungsart builds
		/// for that standard kind.
		/// </summary>
		public string NutzungsartId { get; set; } = StandardNutzungsart.Wohngebäude.ToString();
		public Nutzungszeit Nutzungszeit { get; set; } = NutzungszeitGanzerTag;
		/// <summary>
		/// Copies DefaultWochentage into a new set, so changing one instance's weekdays leaves the
		/// shared static sequence and other instances unaffected.
		/// </summary>
		public HashSet<Wochentag> Wochentage { get; set; } = new HashSet<Wochentag>(DefaultWochentage);
		public List<Nutzungsunterbrechung> Nutzungsunterbrechungen { get; set; } = new List<Nutzungsunterbrechung>();
		public ErwarteteNutzungsunterbrechung ErwarteteNutzungsunterbrechung { get; set; } = new(ErwarteteNutzungsunterbrechung.Intervall.Wöchentlich);

		public static readonly Nutzungszeit NutzungszeitGanzerTag = new Nutzungszeit(0, 0, 0, 0);

		public static readonly IEnumerable<Wochentag> DefaultWochentage =
			new[] { Wochentag.Montag, Wochentag.Dienstag, Wochentag.Mittwoch, Wochentag.Donnerstag, Wochentag.Freitag, Wochentag.Samstag, Wochentag.Sonntag };

		public static readonly Nutzung Empty = new Nutzung("(n.v.)");

		public Nutzung(string name) : base(name)
		{
		}

		public Nutzung(Guid id, string name) : base(id, name)
		{
		}

		public override Raumanforderung ErzeugeKopie(string nameFürKopie)
		{
			// The copy gets its own weekday set and interruption list, so adding or removing
			// entries on it does not touch the original. The contained elements and the other
			// values are shared by reference.
			var kopie = new Nutzung(nameFürKopie)
			{
				NutzungsartId = NutzungsartId,
				Nutzungszeit = Nutzungszeit,
				Wochentage = new HashSet<Wochentag>(Wochentage),
				Nutzungsunterbrechungen = new List<Nutzungsunterbrechung>(Nutzungsunterbrechungen),
				ErwarteteNutzungsunterbrechung = ErwarteteNutzungsunterbrechung,
				Notizen = Notizen
			};

			return kopie;
		}
	}
}
