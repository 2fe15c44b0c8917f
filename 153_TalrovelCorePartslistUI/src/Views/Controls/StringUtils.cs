/*
 * Splits a search string into words at spaces, while text between double quotes becomes a single
 * word that may contain spaces. The quote characters themselves never appear in the output.
 * Whitespace-only words are dropped. For example, pipe "90 deg" elbow gives pipe, 90 deg and
 * elbow.
 */
namespace Talrovel.Core.Partslist.UI.Views.Controls
{
    using System.Collections.Generic;

    public static class StringUtils
    {
        public static string[] GetSubStrings(string searchString)
        {
            var substrings = new List<string>();
            var isStringInString = false;
            var currentWord = string.Empty;
            // Adds the collected word only if it holds something other than whitespace, then
            // always starts a new word. This makes repeated spaces and empty quotes produce
            // nothing.
            void AddAktuellesWort()
            {
                if (!string.IsNullOrWhiteSpace(currentWord))
                {
                    substrings.Add(currentWord);
                }
                currentWord = string.Empty;
            }

            foreach (var character in searchString)
            {
                void AddAktuellenBuchstaben() => currentWord += character;

                switch (character)
                {
                    case ' ':
                        if (isStringInString)
                        {
                            AddAktuellenBuchstaben();
                        }
                        else
                        {
                            AddAktuellesWort();
                        }
                        break;
                    // Both an opening and a closing quote end the current word, so ab"cd" gives ab
                    // and cd. If a quote is never closed, the rest of the input stays one word and
                    // is added at the end.
                    case '"':
                        if (isStringInString)
                        {
                            AddAktuellesWort();
                            isStringInString = false;
                        }
                        else
                        {
                            AddAktuellesWort();
                            isStringInString = true;
                        }
                        break;
                    default:
                        AddAktuellenBuchstaben();
                        break;
                }
            }
            AddAktuellesWort();

            return substrings.ToArray();
        }
    }
}
