/*
 * Scans a text file for Translate$ tags and merges their keys into a .resx file, giving each new
 * key itself as its value. TryUpdate reuses TaggedTextTranslator.ParseText with a function that
 * records each key and returns it unchanged, so the text is only read and never translated. It
 * returns null on success. Otherwise it returns a message string for a missing file, a file with
 * no tags, keys that differ only by case, or a failure while writing.
 */
using Talrovel.Translation.Explicit;
using Talrovel.Translation.Generic;
using Talrovel.Translation.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Translation.ResX
{
    public class ResxUpdater
    {
        public static string TryUpdate(string dataFileName, string resxOutputFile, bool hasQuotedKeys, bool orderKeysAlphabetically, bool preserveOldKeys = true, bool overwriteExistingKeyValue = false)
        {
            if (!File.Exists(dataFileName))
            {
                return $"Datei nicht gefunden: '{dataFileName}'";
            }
            var text = File.ReadAllText(dataFileName);

            List<string> keys = [];
            // Returning the key unchanged keeps the quoted parser's tag check from throwing,
            // because a quoted key contains no double quote and so cannot match the tag pattern.
            TaggedTextTranslator.ParseText(text, (k) => CollectKeysToTranslate(k, keys), hasQuotedKeys);
            if (!keys.Any())
            {
                return $"Datei '{dataFileName}' enthält keine 'Translate$'-Tags!";
            }
            var distinctKeys = keys.Distinct().ToArray();
            // Example: the keys "Save" and "save" both survive Distinct, which is case-sensitive,
            // but fall into one group here and are reported.
            var duplicateKeys = distinctKeys.GroupBy(k => k.ToLower()).Where(kv => kv.Count() > 1).ToArray();
            if (duplicateKeys.Any())
            {
                return $"Datei '{dataFileName}' enthält {duplicateKeys.Length} Key(s), die sich nur durch Groß-/Kleinschreibung unterscheiden:\r\n{string.Join("\r\n", duplicateKeys.Select(kv => $"'{kv.Key}'"))}";
            }
            try
            {
                UpdateResxFile(distinctKeys, resxOutputFile, preserveOldKeys, overwriteExistingKeyValue, orderKeysAlphabetically);
                return null;
            }
            catch (Exception e)
            {
                return $"Fehler beim Speichern der .resx Datei '{resxOutputFile}':\r\n{e}";
            }
        }

        private static string CollectKeysToTranslate(string key, List<string> keys)
        {
            keys.Add(key);
            return key;
        }

        private static void UpdateResxFile(string[] keys, string resxOutputFile, bool preserveOldKeys, bool overwriteExistingKeyValue, bool orderKeysAlphabetically)
        {
            List<TranslationItem> finalList;
            if (preserveOldKeys)
            {
                // Existing entries keep their file order and values. A missing output file yields
                // an empty list here instead of an error.
                finalList = [.. TranslationRepository.LoadResxItems(resxOutputFile)];
            }
            else
            {
                finalList = [];
            }
            foreach (var key in keys)
            {
                var found = false;
                var i = 0;
                foreach (var oldItem in finalList)
                {
                    // The comparison is exact and case-sensitive, and i ends at the position of
                    // the first matching item.
                    if (oldItem.Key == key)
                    {
                        found = true;
                        break;
                    }
                    ++i;
                }
                if (!found)
                {
                    finalList.Add(new TranslationItem(key, key));
                }
                else if (overwriteExistingKeyValue)
                {
                    // Replacing at index i resets the value to the key while keeping the entry's
                    // place in the list.
                    var item = new TranslationItem(key, key);
                    finalList.RemoveAt(i);
                    finalList.Insert(i, item);
                }
            }

            var finalResourceKeys = finalList.ToArray();
            if (orderKeysAlphabetically)
            {
                finalResourceKeys = [.. finalList.OrderBy(i => i.Key)];
            }
            ResxWriter.Write(resxOutputFile, finalResourceKeys);
        }

    }
}
