/*
 * Writes accessory rules to an XML file in the same schema the reader parses, creating the file or
 * overwriting it. Each model rule becomes a rule element with its articles and conditions. Model
 * enums are converted to the XML ones by a case-insensitive name match, and the nullable enabled
 * flag becomes one of three states.
 */
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Common.Partslist.XML;
using Talrovel.Material.Articles.Model.Accessories;

namespace Talrovel.Material.Articles.Persistence.Xml
{
    public class XmlRegelWriter
    {

        public static void SaveRulesToXmlFile(string xmlFilename, IEnumerable<AccessoryRule> accessoryRules)
        {
            var serializer = new XmlSerializer(typeof(accessoriesRules));

            // The rule description is always written empty, and the reader does not carry
            // descriptions either. roundSpecified is set to true so every article gets a round
            // attribute. A null IsEnabled becomes undefined, true becomes enabled and false
            // becomes disabled. Enum.Parse ignores case: ArticleKind.Absolute gives "Absolute",
            // which matches articleKind.absolute; a name with no match throws ArgumentException.
            var accessoriesRulesUnernalRepr = new accessoriesRules
            {
                rule = accessoryRules.Select(ar => new rule
                    {
                        articles = ar.Articles.Select(aa => new article
                            {
                                count = aa.Count,
                                datanorm = aa.ArticleLink.ArticleNumber,
                                manufacturer = aa.ArticleLink.ManufacturerId,
                                description = aa.Description,
                                kind = (articleKind) System.Enum.Parse(typeof(articleKind), aa.Kind.ToString(), true),
                                round = (roundingType) System.Enum.Parse(typeof(roundingType), aa.Round.ToString(), true),
                                roundSpecified = true
                            }).ToArray(),
                        conditions = ar.Conditions.Select(ac => new condition
                            {
                                field = ac.FieldName,
                                value = ac.Values
                            }).ToArray(),
                        description = "",
                        id = ar.Id.Id,
                        state = ar.IsEnabled == null ? ruleState.undefined : ar.IsEnabled == true ? ruleState.enabled : ruleState.disabled,
                        suppressOriginal = ar.SuppressOriginal
                    })
                    .ToArray()
            };

            // Without an encoding argument, StreamWriter writes UTF-8 and replaces any existing
            // file.
            using (StreamWriter writer = new StreamWriter(xmlFilename))
            {
                serializer.Serialize(writer, accessoriesRulesUnernalRepr);
                writer.Flush();
                writer.Close();
            }

        }


    }
}
