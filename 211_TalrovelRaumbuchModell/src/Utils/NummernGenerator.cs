/*
 * Returns the smallest value at or above a default that is not yet taken. Taken values are sorted,
 * those below the default are dropped, and each one is checked for a gap: with 1, 2 and 4 taken
 * and default 1, the result is 3.
 */
using System.Linq;

namespace Talrovel.Raumbuch.Modell.Utils
{
    internal static class NummernGenerator
    {
        public static T ErzeugeNeueNummer<T>(IEnumerable<T> vergebeneNummern, T defaultNummer, Func<T, T> incrementFunc)
            where T : IComparable
        {
            var nummern = vergebeneNummern.OrderBy(g => g).Where(g => g.CompareTo(defaultNummer) >= 0).ToArray();
            T currentNummer = defaultNummer;
            foreach (var nummer in nummern)
            {
                if (currentNummer.CompareTo(nummer) < 0)
                {
                    // Lücke gefunden
                    return currentNummer;
                }

                currentNummer = incrementFunc(nummer);
            }

            return currentNummer;
        }
    }
}
