/*
 * A named interruption period given by its start and end day and month, with no year, stored as a
 * value object.
 */
using Talrovel.Raumbuch.Modell.DDD;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class Nutzungsunterbrechung : ValueObject<string>
	{
		public string Name { get; }

		public int StartDay { get; }
		public int StartMonth { get; }
		public int EndDay { get; }
		public int EndMonth { get; }

		public Nutzungsunterbrechung(string name, int startDay, int startMonth, int endDay, int endMonth) : base(CreateValueString(name, startDay, startMonth, endDay, endMonth))
		{
			Name = name;
			StartDay = startDay;
			StartMonth = startMonth;
			EndDay = endDay;
			EndMonth = endMonth;
		}

		private static string CreateValueString(string name, int startDay, int startMonth, int endDay, int endMonth)
		{
			// For example, ("Ferien", 1, 7, 31, 8) gives "Ferien (01.07.-31.08.)". The name is
			// part of the value, so equal dates with different names give different values.
			return $"{name} ({startDay:00}.{startMonth:00}.-{endDay:00}.{endMonth:00}.)";
		}
	}
}
