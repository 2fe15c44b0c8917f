/*
 * Loads picker records from an XML file once, in the constructor. The file is first passed through
 * TaggedTextTranslator, using translation files named "Translations" in the same directory and the
 * chosen culture. Queries later filter the loaded records in memory, so file errors show up when
 * the repository is constructed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Translation.Generic;

namespace Talrovel.Common.Services.Persistence
{
    public class XmlPickerDataRepository : IPickerDataRepository
    {
        public const string TranslationFileBaseName = "Translations";

        private readonly string _filename;
        private readonly IEnumerable<PickerRecord> _records;

        /// <summary>
        /// With no culture given, the CurrentUICulture at construction is used; later culture
        /// changes do not reload the records.
        /// </summary>
        public XmlPickerDataRepository(string filename, CultureInfo cultureInfo = null)
        {
            if (cultureInfo == null)
            {
                cultureInfo = CultureInfo.CurrentUICulture;
            }
            _filename = filename;
            _records = LoadRecords(_filename, cultureInfo);
        }

        /// <summary>
        /// TypeId is compared exactly. An unknown type throws ArgumentException, so callers never
        /// get an empty result.
        /// </summary>
        public IEnumerable<IPickerRecord> GetAvailableValues(string typeId)
        {
            var result = _records
                .Where(r => r.TypeId == typeId)
                .ToArray();

            if (!result.Any())
            {
                throw new ArgumentException("Keine Daten für " + typeId + " in " + _filename + " hinterlegt.");
            }
            return result;
        }

        private IEnumerable<PickerRecord> LoadRecords(string filename, CultureInfo cultureInfo)
        {
            // The translator looks for its files under the XML file's directory combined with
            // TranslationFileBaseName.
            using (
                var s =
                    new TaggedTextTranslator(Path.Combine(Path.GetDirectoryName(filename), TranslationFileBaseName), false,
                                             cultureInfo).LoadAndTranslate(filename, System.Text.Encoding.UTF8))
            {
                // Each child of the root is a type element with an Id attribute, and each of its
                // children becomes one record. <Root><T Id="A"><I><Key>k</Key></I></T></Root>
                // gives one record with TypeId "A", Key "k" and the other fields null. A missing
                // Id or Key throws; ToList builds the records once for all later queries.
                return XDocument.Load(s)
                                .Root.Elements()
                                .SelectMany(type => type.Elements(),
                                            (type, item) =>
                                            new PickerRecord
                                                {
                                                    TypeId = type.Attribute("Id").Value,
                                                    HerstellerId = item.Element("HerstellerId")?.Value,
                                                    Derivate = item.Element("Derivate")?.Value,
                                                    Key = item.Element("Key").Value,
                                                    DisplayName = item.Element("DisplayName")?.Value,
                                                    Description = item.Element("Description")?.Value
                                                }).ToList();
            }
        }
    }
}
