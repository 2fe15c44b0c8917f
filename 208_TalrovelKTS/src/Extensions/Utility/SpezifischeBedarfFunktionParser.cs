/*
 * Accepts only terms that split into four tokens on spaces, '*' and '+'. The first token is
 * ignored, the second becomes the factor, the third must equal Math.Log(bezugsGroesse), and the
 * fourth, minus its last character, becomes the offset. Other shapes return null, while unparsable
 * numbers throw.
 */
using System;

namespace Talrovel.KTS.Extensions.Utility
{
    public static class SpezifischeBedarfFunktionParser
    {
        public static SpezifischeBedarfFunktion TryParse(string term)
        {
            var terms = term.Split(new [] {' ', '*', '+'}, StringSplitOptions.RemoveEmptyEntries);
            if (terms.Length != 4)
            {
                return null;
            }

            var faktor = double.Parse(terms[1], System.Globalization.CultureInfo.InvariantCulture);
            if (terms[2] != "Math.Log(bezugsGroesse)")
            {
                return null;
            }

            var offset = double.Parse(terms[3].Substring(0, terms[3].Length - 1),
                System.Globalization.CultureInfo.InvariantCulture);
            return new SpezifischeBedarfFunktion(faktor, offset);
        }
    }
}
