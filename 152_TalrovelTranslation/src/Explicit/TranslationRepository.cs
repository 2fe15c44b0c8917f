/*
 * Reads the string entries of a .resx file with ResXResourceReader and exposes them as a
 * key-to-translation dictionary, which is loaded on first access and cached for the repository's
 * lifetime. The static helpers can be called without an instance, and unlike the instance path
 * they return an empty result when the file is missing instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources.NetStandard;
using Talrovel.Translation.Model;

namespace Talrovel.Translation.Explicit
{
    public class TranslationRepository
    {
        private readonly string _xmlFilename;
        private IReadOnlyDictionary<string, string>? _translations;

        /// <summary>
        /// The dictionary is cached after the first successful load, so later edits to the file are
        /// not seen. If loading throws, the field stays null and the next access tries again.
        /// </summary>
        public IReadOnlyDictionary<string, string> Translations => _translations ?? (_translations = CreateTranslations());

        private IReadOnlyDictionary<string, string> CreateTranslations()
        {
            return LoadXml();
        }

        public TranslationRepository(string xmlFilename)
        {
            _xmlFilename = xmlFilename;
        }

        private IReadOnlyDictionary<string, string> LoadXml()
        {
            if (!File.Exists(_xmlFilename))
            {
                throw new ArgumentException($"Cannot find '{_xmlFilename}'");
            }
            return LoadResxDictionary(_xmlFilename);
        }

        public static Dictionary<string, string> LoadResxDictionary(string fileName)
        {
            Dictionary<string, string> dict = [];
            foreach (var item in LoadResxItems(fileName))
            {
                // The indexer assignment is used instead of Add, so a repeated key keeps the value
                // of its last entry rather than throwing.
                dict[item.Key] = item.Value;
            }
            return dict;
        }

        public static TranslationItem[] LoadResxItems(string fileName)
        {
            List<TranslationItem> items = [];
            if (File.Exists(fileName))
            {
                using var rsxr = new ResXResourceReader(fileName);
                foreach (var entry in rsxr)
                {
                    // Entries whose key or value is not a string are skipped.
                    if (entry is not DictionaryEntry dictEntry)
                    {
                        continue;
                    }
                    if (dictEntry.Key is not string key)
                    {
                        continue;
                    }
                    if (dictEntry.Value is not string translation)
                    {
                        continue;
                    }
                    items.Add(new TranslationItem(key, translation));
                }
            }
            return [.. items];
        }
    }
}
