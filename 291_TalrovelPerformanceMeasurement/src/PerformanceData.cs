/*
 * Holds one timed measurement (client, version, timestamp, Gewerk, test name, category, duration)
 * as an immutable record that can be written as a comma-joined line or as JSON. The writer builds
 * these from stopwatch laps, and the reader rebuilds them from CSV lines.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Talrovel.Performance.Measurement
{
    public class PerformanceData
    {
        private static readonly TimeZoneInfo WesternEuropeTimeZone = TimeZoneInfo.FindSystemTimeZoneById("W. Europe Standard Time");
        public string ClientName { get; }
        public string ClientVersion { get; }
        public DateTime TimeStamp { get; }
        public string Gewerk { get; }
        public string TestName { get; }
        public string TestCategory { get; }
        public long DurationInMilliseconds { get; }
        public override string ToString()
        {
            // The field order here matches the CSV header and the seven-column split the reader
            // expects. TimeStamp is formatted with the current culture.
            return $"{ClientName},{ClientVersion},{TimeStamp},{Gewerk},{TestName},{TestCategory},{DurationInMilliseconds}";
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// The timestamp is the local current time converted to the "W. Europe Standard Time" zone,
        /// whatever zone the machine runs in.
        /// </summary>
        public PerformanceData(string clientName, string clientVersion, string gewerk, string testName, string testCategory, long durationInMilliseconds) : this(TimeZoneInfo.ConvertTime(DateTime.Now, WesternEuropeTimeZone), clientName, clientVersion, gewerk, testName, testCategory, durationInMilliseconds)
        {
        }

        [JsonConstructor]
        public PerformanceData(DateTime timeStamp, string clientName, string clientVersion, string gewerk, string testName, string testCategory, long durationInMilliseconds)
        {
            TimeStamp = timeStamp;
            // Client names are stored lower-cased with the invariant culture, and null becomes an
            // empty string, so "Web" and "web" are stored as the same value.
            ClientName = clientName?.ToLower(CultureInfo.InvariantCulture) ?? "";
            ClientVersion = clientVersion;
            Gewerk = gewerk;
            TestName = testName;
            TestCategory = testCategory;
            DurationInMilliseconds = durationInMilliseconds;
        }
    }
}
