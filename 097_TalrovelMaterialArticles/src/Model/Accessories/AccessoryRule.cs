/*
 * Describes an accessory rule: the accessory articles it brings, its conditions, whether the
 * original is suppressed and an optional enabled flag, all fixed at construction. Enumerating the
 * rule merges duplicate accessory entries into one per article and rounding type.
 */
using System.Collections.Generic;

namespace Talrovel.Material.Articles.Model.Accessories
{
    /// <summary>
    ///     Kennung einer Accessoryregel. Es hat hier nur den Sinn von einer string Id.
    /// </summary>
    public class AccessoryRuleId
    {
        public string Id { get; }

        /// <summary>
        /// AccessoryRuleId has no equality override, so two ids with the same string compare
        /// unequal unless they are the same instance.
        /// </summary>
        public AccessoryRuleId(string id)
        {
            Id = id;
        }

        public override string ToString()
        {
            return Id;
        }
    }

    public class AccessoryRule
    {
        public AccessoryRule(AccessoryRuleId id, AccessoryArticle[] articles, AccessoryCondition[] conditions, bool suppressOriginal, bool? isEnabled) 
        {
            Id = id;
            Articles = articles;
            SuppressOriginal = suppressOriginal;
            Conditions = conditions;
            IsEnabled = isEnabled;
        }
        public AccessoryRuleId Id { get; }
        public AccessoryArticle[] Articles { get; }
        public bool SuppressOriginal { get; }
        public AccessoryCondition[] Conditions { get; }
        public bool? IsEnabled { get; }

        public IEnumerable<AccessoryArticle> EnumerateAccessoryArticles()
        {
            // geht durch Accessories, summiert die Count Werte und
            // macht keine Rundungen

            var articlesByKey = new Dictionary<string, AccessoryArticle>();
            foreach (var a in Articles)
            {
                // The key joins manufacturer, article number and rounding, so one article with two
                // rounding types stays as two entries. Example: counts 2 and 3 under an equal key
                // give one entry of 5, whose kind and description come from the later entry.
                var key = $"{a.ArticleLink.ManufacturerId};{a.ArticleLink.ArticleNumber};{a.Round}";

                AccessoryArticle summedArticle;
                if (articlesByKey.TryGetValue(key, out var existingArticle))
                {
                    summedArticle = new AccessoryArticle(a.ArticleLink, a.Kind, a.Description, a.Count + existingArticle.Count, a.Round);
                }
                else
                {
                    summedArticle = new AccessoryArticle(a.ArticleLink, a.Kind, a.Description, a.Count, a.Round);
                }

                articlesByKey[key] = summedArticle;
            }

            return articlesByKey.Values;
        }
    }
}
