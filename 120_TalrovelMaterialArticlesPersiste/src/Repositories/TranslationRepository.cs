/*
 * Serves an id-to-text dictionary parsed from an XML file, loading it on first access and clearing
 * the cache whenever a file watcher reports a change, so the next read parses the file again. The
 * getter and the watcher callback lock the same object, so a reset cannot interleave with a load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    public class TranslationRepository : ITranslationRepository
    {
        private readonly string _xmlFilename;
        private readonly FileSystemWatcher _watcher;
        private IReadOnlyDictionary<string, string> _translations;

        public IReadOnlyDictionary<string, string> Translations
        {
            get
            {
                lock (this)
                {
                    // A null cache, whether initial or cleared by the watcher, triggers a parse
                    // under the lock; if parsing throws, the field stays null and the next access
                    // retries.
                    return _translations ??= CreateTranslations();
                }
            }
        }

        private IReadOnlyDictionary<string, string> CreateTranslations()
        {
            return LoadXml().Translations.ToDictionary(translation => translation.Id,
                translation => translation.Text);
        }

        public TranslationRepository(string xmlFilename)
        {
            _xmlFilename = xmlFilename;

            // The watcher covers only the file's own directory and name, so changes to sibling
            // files leave the cache intact.
            _watcher = new FileSystemWatcher(Path.GetDirectoryName(xmlFilename))
            {
                IncludeSubdirectories = false,
                EnableRaisingEvents = true,
                Filter = Path.GetFileName(_xmlFilename)
            };
            _watcher.Changed += (o, args) =>
            {
                lock (this)
                {
                    _translations = null;
                }
            };
        }

        private TranslationsRoot LoadXml()
        {
            if (!File.Exists(_xmlFilename))
            {
                throw new ArgumentException($"Cannot find '{_xmlFilename}'");
            }

            var xmlSerializer = new XmlSerializer(typeof(TranslationsRoot),
                new[] {typeof(Translation)});
            try
            {
                using (var fileStream = new FileStream(_xmlFilename, FileMode.Open))
                {
                    return xmlSerializer.Deserialize(fileStream) as TranslationsRoot;
                }
            }
            catch (Exception e)
            {
                // Only the message of the caught exception is kept, so the new exception carries
                // no inner exception or original stack trace.
                throw new Exception($"Error while parsing '{_xmlFilename}'. " +
                                    $"Exception: {e.Message}");
            }
        }
    }
}
