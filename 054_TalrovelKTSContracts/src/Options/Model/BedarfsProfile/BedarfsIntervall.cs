/*
 * Holds one demand interval of a profile as a start and end time of day plus a volume flow. The
 * constructor turns both times into their time of day in the W. Europe zone, so every instance
 * sits on the first calendar day, and it rejects intervals that end before they start.
 */
using System;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    public class BedarfsIntervall
    {
        public BedarfsIntervall(DateTime uhrzeitVon, DateTime uhrzeitBis, double volumenstrom)
        {
            UhrzeitVon = new DateTime(TimeZoneInfo.ConvertTime(uhrzeitVon, _timeZoneProfile)
                .TimeOfDay.Ticks);

            UhrzeitBis = new DateTime(TimeZoneInfo.ConvertTime(uhrzeitBis, _timeZoneProfile)
                .TimeOfDay.Ticks);

            // With both times on day one, 22:00 to 00:00 gives Bis < Von, so a midnight end moves
            // to the next day. Any other earlier end throws, and equal times are kept as a
            // zero-length interval.
            if (UhrzeitBis < UhrzeitVon)
            {
                if (UhrzeitBis.TimeOfDay.Ticks == 0)
                {
                    UhrzeitBis += TimeSpan.FromDays(1);
                }
                else
                {
                    throw new InvalidOperationException(string.Format(
                    "Uhrzeit bis: {0} darf nicht kleiner sein als Uhrzeit von: {1}",
                    uhrzeitBis, uhrzeitVon));
                }
            }

            Volumenstrom = volumenstrom;
        }

        private static TimeZoneInfo _timeZoneProfile = TimeZoneInfo.FindSystemTimeZoneById(
            "W. Europe Standard Time");

        public DateTime UhrzeitBis { get; }
        public DateTime UhrzeitVon { get; }
        public double Volumenstrom { get; }
    }
}
