/*
 * Turns accessory rule XML files into AccessoryRule model objects. Each file is deserialized into
 * the accessoriesRules classes, and disabled rules are dropped unless the caller asks for them.
 * Every rule, with its articles and conditions, is then mapped to the model: XML enums are
 * translated case by case, and the three-state rule state is kept as a nullable flag. LoadRegeln
 * concatenates the rules of all given files in file order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Common.Partslist.XML;
using Talrovel.Material.Articles.Model.Accessories;

namespace Talrovel.Material.Articles.Persistence.Xml
{
    public class XmlRegelReader
    {
        public static AccessoryRule[] LoadRegeln(string[] zubehörFiles, bool includeDisabledRules = false)
        {
            return zubehörFiles
                .SelectMany(f => LoadRegelnFromXmlFile(f, includeDisabledRules))
                .ToArray();
        }

        /// <summary>
        /// The file is read and closed before this method returns, but the projection below is lazy
        /// and runs each time the result is enumerated.
        /// </summary>
        public static IEnumerable<AccessoryRule> LoadRegelnFromXmlFile(string xmlFilename, bool includeDisabledRules = false)
        {
            var serializer = new XmlSerializer(typeof(accessoriesRules));

            accessoriesRules accessoriesRules;
            using (StreamReader reader = new StreamReader(xmlFilename))
            {
                accessoriesRules = (accessoriesRules) serializer.Deserialize(reader);
                reader.Close();
            }

            // A file without any rule elements leaves the array null rather than empty.
            if (accessoriesRules.rule == null)
            {
                return Enumerable.Empty<AccessoryRule>();
            }

            // Rules in state undefined count as enabled here, so only disabled rules are filtered
            // out.
            var rules = includeDisabledRules
                ? accessoriesRules.rule
                : accessoriesRules.rule.Where(r => r.state == ruleState.enabled || r.state == ruleState.undefined);

            return rules.Select(r => new AccessoryRule(
                    new AccessoryRuleId(r.id),
                    r.articles.Select(a => new AccessoryArticle(
                        articleLink: new Contract.Model.ArticleLink(a.manufacturer, a.datanorm),
                        kind: ConvertKind(a.kind),
                        description: a.description,
                        count: a.count,
                        roundingType: ConvertRoundingType(a.round))
                    ).ToArray(),
                    r.conditions.Select(condition => new AccessoryCondition(condition.field, condition.value)).ToArray(),
                    r.suppressOriginal,
                    isEnabled: IsEnabled(r)
                ));
        }

        private static RoundingType ConvertRoundingType(roundingType r)
        {
            switch (r)
            {
                case roundingType.nothing:
                    return RoundingType.Nothing;
                case roundingType.up:
                    return RoundingType.Up;
                case roundingType.down:
                    return RoundingType.Down;
                case roundingType.commercial:
                    return RoundingType.Commercial;
                default:
                    // Any value besides the four listed ones throws, and the exception propagates
                    // out of the enumeration of the rules.
                    throw new System.ArgumentOutOfRangeException(nameof(r), r, null);
            }
        }

        private static ArticleKind ConvertKind(articleKind argKind)
        {
            switch (argKind)
            {
                case articleKind.absolute:
                    return ArticleKind.Absolute;
                case articleKind.relative:
                    return ArticleKind.Relative;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(argKind), argKind, null);
            }
        }

        private static bool? IsEnabled(rule rule)
        {
            // undefined maps to null, enabled maps to true, and any other state maps to false.
            // XmlRegelWriter maps these back the other way.
            return rule.state == ruleState.undefined ? (bool?) null : rule.state == ruleState.enabled;
        }
    }
}
