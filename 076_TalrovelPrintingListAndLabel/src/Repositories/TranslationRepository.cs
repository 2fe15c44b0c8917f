/*
 * Reads string name/value pairs from a .resx resource file into a read-only dictionary. The
 * constructor only stores the path. The file is checked and read the first time Translations is
 * accessed, and the result is cached for every later access. Entries whose key or value is not a
 * string are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources.NetStandard;

namespace Talrovel.Printing.ListAndLabel.Repositories
{
    public class TranslationRepository
    {
        private readonly string _xmlFilename;
        private IReadOnlyDictionary<string, string> _translations;
        /// <summary>
        /// If loading throws, nothing is cached, so the next access tries the file again.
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
                // Because loading is deferred, a missing file surfaces here on first access to
                // Translations, not in the constructor.
                throw new ArgumentException($"Cannot find '{_xmlFilename}'");
            }

            var ret = new Dictionary<string, string>();
            using (var resourceReader = new ResXResourceReader(_xmlFilename))
            {
                // Create an IDictionaryEnumerator to read the resource file.
                IDictionaryEnumerator resourceEnum = resourceReader.GetEnumerator();

                // Loop through the IDictionaryEnumerator and get
                // the name and value for each DictionaryEntry.
                while (resourceEnum.MoveNext())
                {
                    var name = resourceEnum.Key as string;
                    if (name == null)
                    {
                        continue;
                    }

                    var phrase = resourceEnum.Value as string;
                    if (phrase == null)
                    {
                        continue;
                    }

                    // Indexer assignment means a repeated name keeps its last value instead of
                    // throwing.
                    ret[name] = phrase;
                }
            }

            return ret;
        }
    }
}
