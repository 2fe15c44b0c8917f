/*
 * A daily time span given by start and end hour and minute, stored as a value object. The inputs
 * are stored as given, without range checks.
 */
using Talrovel.Raumbuch.Modell.DDD;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class Nutzungszeit : ValueObject<string>
	{
		public int StartHour { get; }
		
		public int StartMinute { get; }

		public int EndHour { get; }

		public int EndMinute { get; }

		public Nutzungszeit(int startHour, int startMinute, int endHour, int endMinute) : base(CreateValueString(startHour, startMinute, endHour, endMinute))
		{
			StartHour = startHour;
			StartMinute = startMinute;
			EndHour = endHour;
			EndMinute = endMinute;
		}

		private static string CreateValueString(int startHour, int startMinute, int endHour, int endMinute)
		{
			// Pads each part to two digits, so (8, 0, 17, 30) gives "08:00-17:30".
			return $"{startHour:00}:{startMinute:00}-{endHour:00}:{endMinute:00}";
		}
	}
}
