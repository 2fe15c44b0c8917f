/*
 * Request body for the rain call of RegenSpendenApi, posted as JSON: a position in degrees, the
 * list of rain events asked about, and the MitSicherheitsZuschlag flag. Each property carries its
 * JSON name, so renaming a C# property leaves the wire format unchanged.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talrovel.GeoInfoRepositoryWrapper.Model
{
    /// <summary>
    /// Question for the rain intensities of the given rain events at a position.
    /// </summary>
    public class RegenSpendeInput
    {
        /// <summary>
        /// Every argument is optional. Without them the position is 0/0, the event list is null and
        /// the flag is false, and a null list is serialized as JSON null.
        /// </summary>
        public RegenSpendeInput(double latitude = default(double), double longitude = default(double), List<RegenEreignis> regenEreignisse = null, bool mitSicherheitsZuschlag = default(bool))
        {
            Latitude = latitude;
            Longitude = longitude;
            RegenEreignisse = regenEreignisse;
            MitSicherheitsZuschlag = mitSicherheitsZuschlag;
        }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("regenEreignisse")]
        public List<RegenEreignis> RegenEreignisse { get; set; }

        [JsonProperty("mitSicherheitsZuschlag")]
        public bool MitSicherheitsZuschlag { get; set; }
    }

    /// <summary>
    /// A rain event: its duration and how often it recurs.
    /// </summary>
    public class RegenEreignis
    {
        /// <summary>
        /// Both values default to 0; the names give the duration in minutes and the recurrence
        /// interval in years.
        /// </summary>
        public RegenEreignis(int regendauerInMinuten = default(int), int wiederkehrZeitInJahren = default(int))
        {
            RegendauerInMinuten = regendauerInMinuten;
            WiederkehrZeitInJahren = wiederkehrZeitInJahren;
        }

        [JsonProperty("regendauerInMinuten")]
        public int RegendauerInMinuten { get; set; }

        [JsonProperty("wiederkehrZeitInJahren")]
        public int WiederkehrZeitInJahren { get; set; }
    }
}
