/*
 * Parses and formats room-book numbers of the form unit.floor.room, where the unit may be left
 * out. The string constructor matches a regular expression and fills Einheit, Etage and RaumNummer
 * from its groups. ToString rebuilds the text and normalizes the floor only when there is no unit.
 */
using System;
using System.Text.RegularExpressions;
using Talrovel.Common.Exceptions;

namespace Talrovel.Core.EntityModel.Heating.Logic
{
    [Serializable]
    public class RaumbuchNummer
    {
        #region Member

        /// <summary>
        /// First alternative (groups 2–4): a unit of up to 20 word characters, possibly empty, then
        /// a signed one- or two-digit floor, then a room of 1–10 word characters. Second
        /// alternative (groups 6–7): floor and room only. "-1.007" matches only the second
        /// alternative.
        /// </summary>
        private const string PatternAlphaNumerisch = @"((^\w{0,20})\.([+-]?\d{1,2})\.(\w{1,10}$))|(^([+-]?\d{1,2})\.(\w{1,10}$))";

        #endregion

        #region Property

        public string Einheit { get; set; }
        public string Etage { get; set; }
        public string RaumNummer { get; set; }

        #endregion

        /// <summary>
        /// Returns the Etage as int
        /// </summary>
        public int? GetEtagenNummer()
        {
            // Returns null for an empty floor or a non-numeric one such as "EG"; "+1" and "-01"
            // parse to 1 and -1.
            if (string.IsNullOrEmpty(Etage))
                return null;

            int rst;
            if (int.TryParse(Etage, out rst))
                return rst;

            return null;
        }

        public bool HasValue()
        {
            // A unit is not required for a value to count as present.
            return !string.IsNullOrEmpty(Etage) && !string.IsNullOrEmpty(RaumNummer);
        }

        public RaumbuchNummer()
        {
        }

        public RaumbuchNummer(string raumbuchNummer)
        {
            // Null or empty input leaves all three properties null.
            if (string.IsNullOrEmpty(raumbuchNummer))
                return;

            var query = new Regex(PatternAlphaNumerisch);
            var match = query.Match(raumbuchNummer);

            if (!match.Success)
                throw new InvalidUserOperationException("Ungültige Raumbuchnummer. Format: [Einheit].[Etagennummer].[Raumnummer]");

            // Alle ohne Einheit
            if (!string.IsNullOrEmpty(match.Groups[5].Value))
            {
                // Group 5 is non-empty only when the second alternative matched; the unit is then
                // set to an empty string rather than left null.
                Einheit = "";
                Etage = match.Groups[6].Value;
                RaumNummer = match.Groups[7].Value;
                return;
            }

            Einheit = match.Groups[2].Value;
            Etage = match.Groups[3].Value;
            RaumNummer = match.Groups[4].Value;
        }

        public RaumbuchNummer(string einheit, string etage, string raumnummer)
        {
            Einheit = einheit;
            Etage = etage;
            RaumNummer = raumnummer;
        }

        public override string ToString()
        {
            var nummer = GetEtagenNummer();
            string sEtagennummer = nummer.HasValue ? nummer.ToString() : "";

            // With a unit the floor is written as stored. Without one it goes through
            // GetEtagenNummer, so "01.007" becomes "1.007". ".1.007" matches the first alternative
            // with an empty unit, so it loses its leading dot.
            if (!string.IsNullOrEmpty(Einheit))
                return $"{Einheit}.{Etage}.{RaumNummer}";

            return $"{sEtagennummer}.{RaumNummer}";
        }
    }
}
