/*
 * Reads accessory rule files with XmlSerializer and wraps each rule in a Regel, skipping rules
 * that are neither enabled nor undefined unless disabled rules are requested. LoadRegeln
 * concatenates the results of all files in the order given.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Talrovel.Common.Partslist.Services.Accessories;
using Talrovel.Common.Partslist.XML;

namespace Talrovel.Common.Partslist.Services
{
    public class XmlRegelReader
    {
        public static Regel[] LoadRegeln(string[] zubehörFiles, bool includeDisabledRules = false)
        {
            return zubehörFiles.SelectMany(f => LoadRegelnFromXmlFile(f, includeDisabledRules)).ToArray();
        }

        public static IEnumerable<Regel> LoadRegelnFromXmlFile(string xmlFilename, bool includeDisabledRules = false)
        {
            var unser = new XmlSerializer(typeof(accessoriesRules));
            accessoriesRules rules;
            using (var reader = new StreamReader(xmlFilename))
            {
                // A document containing a DTD makes the reader throw instead of processing it.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (var xmlReader = XmlReader.Create(reader, settings))
                {
                    rules = (accessoriesRules)unser.Deserialize(xmlReader);
                }

                reader.Close();
            }

            // A file without rule elements yields no rules.
            if (rules.rule == null)
            {
                return Enumerable.Empty<Regel>();
            }

            var regeln = includeDisabledRules
                ? rules.rule
                : rules.rule.Where(r => r.state == ruleState.enabled || r.state == ruleState.undefined);
            // Select is lazy, so mixed-kind errors from the Regel constructor surface only on
            // enumeration; LoadRegeln's ToArray forces them.
            return regeln.Select(r => new Regel(r));
        }
    }
}
