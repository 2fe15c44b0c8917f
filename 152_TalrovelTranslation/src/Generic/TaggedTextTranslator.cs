/*
 * Finds Translate$ tags in text and replaces each tag with the result of a caller-supplied
 * function; the instance methods pass Translator.GetTranslation. There are two tag forms. In the
 * quoted form the key sits in double quotes, and in the unquoted form the key runs to the matching
 * closing parenthesis. ParseText is static so any function can be plugged in, and ResxUpdater uses
 * it to collect keys instead of translating. LoadAndTranslate reads a whole file and returns the
 * translated text, encoded as bytes, in a MemoryStream positioned at the start.
 */
using Talrovel.Translation.Explicit;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Talrovel.Translation.Generic
{
    public class TaggedTextTranslator
    {
        private readonly bool _hasQuotedKeys;
        private readonly Translator _translator;

        public TaggedTextTranslator(
            string tranlationBaseFileName,
            bool hasQuotedKeys,
            CultureInfo wantedCulture,
            CultureInfo? defaultCulture = null
        )
        {
            _hasQuotedKeys = hasQuotedKeys;
            _translator = new Translator(tranlationBaseFileName, wantedCulture, defaultCulture);
        }

        public Stream LoadAndTranslate(string fileName)
        {
            return LoadAndTranslate(fileName, Encoding.UTF8);
        }

        public Stream LoadAndTranslate(string fileName, Encoding encoding)
        {
            var input = File.ReadAllText(fileName);
            var ret = TranslateText(input);
            return new MemoryStream(encoding.GetBytes(ret));
        }

        public string TranslateText(string input)
        {
            return ParseText(input, _translator.GetTranslation, _hasQuotedKeys);
        }

        public static string ParseText(string input, Func<string, string> translationAction, bool hasQuotedKeys)
        {
            if (hasQuotedKeys)
            {
                return ParseQuotedText(input, translationAction);
            }
            else
            {
                return ParseNonQuotedText(input, translationAction);
            }
        }

        private static string ParseQuotedText(string input, Func<string, string> translationAction)
        {
            // Matches Translate$("key") with the closing parenthesis optional. Group 1 is the text
            // between the quotes, so a key never contains a double quote.
            const string pattern = @"Translate\$\(""([^""]*)""\)?";
            while (true)
            {
                // Each pass searches from the start of the already rewritten string, so one tag is
                // replaced per pass until none remain.
                var match = Regex.Match(input, pattern);
                if (match.Success)
                {
                    var key = match.Groups[1].Value;
                    var translation = translationAction.Invoke(key);
                    // A translation that itself contained a tag would be matched again on the next
                    // pass, so the loop would never end; throwing here stops it.
                    if (Regex.Match(translation, pattern).Success)
                    {
                        // Fehler: Das sollte ja nicht sein! 
                        // Da wahrscheinlich viele Datensätze unnötig betroffen sind, hier einfach Abbruch
                        throw new Exception($"Unerwarteter Fehler in Übersetzung von '{key}': '{translation}'");
                    }
                    input = input.Substring(0, match.Index) + translation + input.Substring(match.Index + match.Value.Length);
                }
                else
                {
                    break;
                }
            }

            return input;
        }

        private static string ParseNonQuotedText(string input, Func<string, string> translationAction)
        {
            const string pattern = @"Translate\$\(";
            var matches = Regex.Matches(input, pattern);

            // Collect keys along with positions and lengths to allow reverse replacement
            var translations = new List<(int start, int end, string key)>();

            foreach (Match match in matches)
            {
                // Example: for "Translate$(Save (all)) ok" the key starts right after the opening
                // parenthesis and ends before the parenthesis that matches it, giving "Save
                // (all)".
                int startOfKey = match.Index + match.Length;
                int endOfKey = FindClosingParenthesis(input, startOfKey);

                // A tag with no matching closing parenthesis is left in the text untouched.
                if (endOfKey != -1)
                {
                    string key = input.Substring(startOfKey, endOfKey - startOfKey);
                    translations.Add((match.Index, endOfKey + 1, key));  // Store the positions and key
                }
            }

            // Replace in reverse order to avoid messing up indexes
            for (int i = translations.Count - 1; i >= 0; i--)
            {
                var (start, end, key) = translations[i];
                // Because the loop runs in reverse, the function is called for the last tag first,
                // so a caller collecting keys receives them in reverse document order.
                var translation = translationAction.Invoke(key);

                // Replace the text in-place from start to end
                string before = input.Substring(0, start);
                string after = input.Substring(end);
                input = before + translation + after;
            }

            return input;
        }

        private static int FindClosingParenthesis(string input, int start)
        {
            // The count starts at 1 because the match already consumed the opening parenthesis.
            // The result is the index of the ')' that brings the count to zero, or -1 if there is
            // none.
            int parenthesisCount = 1;
            for (int i = start; i < input.Length; i++)
            {
                if (input[i] == '(')
                {
                    parenthesisCount++;
                }
                else if (input[i] == ')')
                {
                    parenthesisCount--;
                }

                if (parenthesisCount == 0)
                {
                    return i;
                }
            }
            return -1; // This shouldn't happen for correct input
        }

    }
}
