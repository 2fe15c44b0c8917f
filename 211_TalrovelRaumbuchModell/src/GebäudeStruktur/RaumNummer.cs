/*
 * Represents a room number as an integer with an optional suffix, written as at least three digits
 * plus a hyphen and the suffix. Instances sort by number first, then by suffix, and can be parsed
 * from text of the same shape.
 */
using Talrovel.Raumbuch.Modell.DDD;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Talrovel.Raumbuch.Modell.GebäudeStruktur
{
    public sealed class RaumNummer : ValueObject<string>, IComparable
    {
        public RaumNummer(int nummer, string? erweiterung = null) : base(CreateValueString(nummer, erweiterung))
        {
            Nummer = nummer;
            Erweiterung = erweiterung;
        }

        private static string CreateValueString(int nummer, string? erweiterung)
        {
            if (!string.IsNullOrWhiteSpace(erweiterung))
            {
                // 5 with "a" gives "005-a" and 1234 gives "1234". A blank suffix is left out of
                // the text but kept in Erweiterung.
                return $"{nummer:000}-{erweiterung}";
            }

            return $"{nummer:000}";
        }

        public string? Erweiterung { get; }
        public int Nummer { get; }


        public int CompareTo(object? obj)
        {
            // A non-null argument of another type throws InvalidCastException.
            return Compare(this, (RaumNummer)obj);
        }

        private static int Compare(RaumNummer rn1, RaumNummer rn2)
        {
            if (rn1.Nummer != rn2?.Nummer)
            {
                return rn1.Nummer.CompareTo(rn2?.Nummer);
            }

            // A null suffix sorts before any other, so 002 comes before 002-a.
            return string.Compare(rn1.Erweiterung, rn2.Erweiterung, StringComparison.CurrentCultureIgnoreCase);
        }

        public static RaumNummer? TryCreateFromString(string inputString)
        {
            if (string.IsNullOrWhiteSpace(inputString))
            {
                return null;
            }

            var splitted = inputString.Split('-');
            if (!int.TryParse(splitted[0], NumberStyles.Integer, null, out var nummer))
            {
                return null;
            }

            string? erw = null;
            // Parts after a second hyphen are ignored, and "7-" yields an empty suffix.
            if (splitted.Length > 1)
            {
                erw = splitted[1];
            }

            return new RaumNummer(nummer, erw);
        }
    }
}
