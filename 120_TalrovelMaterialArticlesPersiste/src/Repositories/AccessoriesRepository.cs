/*
 * Builds, from the accessory rules given at construction, two maps and answers lookups on both:
 * one from each article to the accessory articles attached to it, and a reverse map from each
 * accessory to the articles that carry it. InitAccessoryDictionaries creates both maps and passes
 * every rule to ParseAccessoryRule. That method keys entries by the rule's manufacturer value and
 * each of its datanorm values. Each accessory is wrapped in ArticleInfo so that its rounding type
 * travels with its count. Equal entries are merged into one, which collects the condition text of
 * every rule that produced it. The build and all reads lock the instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Model;
using Talrovel.Material.Articles.Model.Accessories;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Persistence.Repositories
{
    /// <summary>
    /// The two maps are written only while the constructor runs; no public member changes them
    /// afterwards.
    /// </summary>
    public class AccessoriesRepository : IAccessoriesRepository
    {
        /// <summary>
        /// Accessory dictionary [Article / IEnumerable&lt;Accessoryarticle&gt;]
        /// </summary>
        IDictionary<ArticleLink, HashSet<ArticleInfo>> _accessories;

        /// <summary>
        /// Article dictionary referenced by Accessory [Accessory / IEnumerable&lt;Article&gt;]
        /// </summary>
        IDictionary<ArticleLink, HashSet<ArticleLink>> _articlesHavingAccessory;

        public AccessoriesRepository(AccessoryRule[] accessoryRules)
        {
            InitAccessoryDictionaries(accessoryRules);
        }


        public IEnumerable<ArticleLinkWithCount> GetAccessories(ArticleLinkWithCount article, bool roundValues)
        {
            lock (this)
            {
                // Each enumerated accessory becomes a new ArticleLinkWithCount whose count is the
                // requested count times the stored count, e.g. 3 articles with 2 per article give
                // 6. That count goes through MathUtils.Round with the entry's rounding type only
                // when roundValues is set.
                if (_accessories.TryGetValue(article.Link, out var accessories))
                {
                    return accessories.Select(i =>
                    {
                        var accessoryArticle = i.LinkWithCount;
                        var newCount = article.Count * accessoryArticle.Count;
                        var linkWithCount = new ArticleLinkWithCount(accessoryArticle.Link, roundValues ? MathUtils.Round(newCount, i.RoundingType) : newCount, accessoryArticle.IsDefaultAccessory);
                        // Copies the collected condition texts, one per contributing rule, into
                        // the new object.
                        linkWithCount.AdditionalConditions.AddRange(accessoryArticle.AdditionalConditions);
                        return linkWithCount;
                    });
                }

                // An article without accessories gives an empty sequence, not null.
                return Enumerable.Empty<ArticleLinkWithCount>();
            }
        }

        public IDictionary<ArticleLink, HashSet<ArticleLinkWithCount>> GetAccessories()
        {
            lock (this)
            {
                // Counts are neither multiplied nor rounded here, and the rounding type is
                // dropped; the sets hold the stored ArticleLinkWithCount objects themselves.
                return _accessories.ToDictionary(x => x.Key, y => ConvertHashSet(y.Value));
            }
        }

        private static HashSet<ArticleLinkWithCount> ConvertHashSet(HashSet<ArticleInfo> info) => 
            new HashSet<ArticleLinkWithCount>(info.Select(i => i.LinkWithCount));

        public IEnumerable<ArticleLink> GetArticlesHavingAccessory(ArticleLink accessory)
        {
            lock (this)
            {
                // A link that is no accessory of any parsed rule gives an empty sequence.
                if (_articlesHavingAccessory.TryGetValue(accessory, out var articles))
                {
                    return articles;
                }

                return Enumerable.Empty<ArticleLink>();
            }
        }

        private void InitAccessoryDictionaries(AccessoryRule[] accessoryRules)
        {
            lock (this)
            {
                _accessories = new Dictionary<ArticleLink, HashSet<ArticleInfo>>();
                _articlesHavingAccessory = new Dictionary<ArticleLink, HashSet<ArticleLink>>();
                foreach (var rule in accessoryRules)
                {
                    ParseAccessoryRule(rule);
                }
            }
        }

        private void ParseAccessoryRule(AccessoryRule rule)
        {
            if (rule.SuppressOriginal)
            {
                return;
            }

            // Field names are matched in lower case, and only the first condition of each name
            // counts.
            var manufacturerCondition = rule.Conditions.FirstOrDefault(c => c.FieldName.ToLower() == "manufacturer");
            var dataNormCondition = rule.Conditions.FirstOrDefault(c => c.FieldName.ToLower() == "datanorm");
            // A rule is skipped unless it has a manufacturer condition with a non-null first value
            // and a datanorm condition with a value list.
            if (manufacturerCondition?.Values?.FirstOrDefault() == null ||
                dataNormCondition?.Values == null)
            {
                return;
            }

            var manufacturerId = manufacturerCondition.Values.First();
            // All remaining conditions of the rule become one text attached to every entry this
            // rule creates.
            var additionalConditions = GetAdditionalConditionsOfRule(rule);

            // Convert each ArticleId as Accessory relation
            foreach (var datanormValue in dataNormCondition.Values)
            {
                // Each datanorm value is paired with every accessory. Manufacturer m with values A
                // and B and accessories X and Y give (m,A) and (m,B) each mapped to X and Y, and X
                // and Y each mapped back to both.
                var service = new ArticleLink(manufacturerId, datanormValue);
                foreach (var accessoryArticle in rule.EnumerateAccessoryArticles())
                {
                    var accessoryLink = accessoryArticle.ArticleLink;
                    if (!_accessories.TryGetValue(service, out var infoSet))
                    {
                        infoSet = new HashSet<ArticleInfo>();
                        _accessories[service] = infoSet;
                    }

                    var linkWithCount = new ArticleLinkWithCount(accessoryLink,
                        accessoryArticle.Count,
                        rule.IsEnabled == true && !additionalConditions.Any()); // DefaultAccessory is true only if IsEnabled==true and without AdditionalConditions

                    var info = new ArticleInfo(linkWithCount, accessoryArticle.Round);
                    // If an earlier rule stored an entry with the same link, count, default flag
                    // and rounding, that instance is reused and receives this rule's text. An
                    // entry differing in any of these is kept beside it.
                    if (infoSet.TryGetValue(info, out var actualValue))
                        info = actualValue;
                    else
                        infoSet.Add(info);

                    // The text is added even when empty, so every contributing rule adds one item.
                    info.LinkWithCount.AdditionalConditions.Add(additionalConditions);

                    // The reverse map is keyed by the accessory link alone, without count or
                    // conditions.
                    if (!_articlesHavingAccessory.TryGetValue(accessoryLink, out var accesoryArticles))
                    {
                        accesoryArticles = new HashSet<ArticleLink>();
                        _articlesHavingAccessory[accessoryLink] = accesoryArticles;
                    }

                    if (!accesoryArticles.Contains(service))
                    {
                        accesoryArticles.Add(service);
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Equality ignores the condition texts, which change after insertion. The hash uses only
        /// the link, so same-link entries with different counts share a bucket and are told apart
        /// by Equals.
        /// </summary>
        private class ArticleInfo
        {
            public ArticleLinkWithCount LinkWithCount { get; }

            public RoundingType RoundingType { get; }

            public ArticleInfo(ArticleLinkWithCount linkWithCount, RoundingType roundingType)
            {
                LinkWithCount = linkWithCount;
                RoundingType = roundingType;
            }

            public override bool Equals(object obj) =>
                obj is ArticleInfo other &&
                Equals(LinkWithCount.Link, other.LinkWithCount.Link) &&
                Equals(LinkWithCount.Count, other.LinkWithCount.Count) &&
                Equals(LinkWithCount.IsDefaultAccessory, other.LinkWithCount.IsDefaultAccessory) &&
                Equals(RoundingType, other.RoundingType);

            public override int GetHashCode() => LinkWithCount.Link.GetHashCode();
        }

        /// <summary>
        /// Joins every condition other than manufacturer and datanorm as a quoted display name and
        /// comma-joined values, separated by ' und '. For example, Antrieb with a and b plus Medium
        /// with x gives 'Antrieb' = 'a, b' und 'Medium' = 'x'. No such conditions gives an empty
        /// string.
        /// </summary>
        private string GetAdditionalConditionsOfRule(AccessoryRule rule)
        {
            var relevantConditions =
                rule.Conditions.Where(c => c.FieldName.ToLower() != "manufacturer" && c.FieldName.ToLower() != "datanorm");
            string output = string.Empty;
            foreach (var condition in relevantConditions)
            {
                var val = $"'{FieldIdToString(condition.FieldName)}' = '{string.Join(", ", condition.Values)}'";
                if (!string.IsNullOrEmpty(output))
                    output = $"{output} und ";
                output = $"{output}{val}";
            }

            return output;
        }

        /// <summary>
        /// Known identifiers, compared in lower case, get display names; any other is returned
        /// unchanged in its original casing.
        /// </summary>
        string FieldIdToString(string conditionField)
        {
            switch (conditionField.ToLower())
            {
                case "antrieb":
                    return "Antrieb";
                case "ausstattungsmusterid":
                    return "Ausstattungsmuster";
                case "medium":
                    return "Medium";
                case "durchflussmengenbegrenzer":
                    return "Durchflussmengenbegrenzer";
                case "durchflussmengenbegrenzer1":
                    return "Durchflussmengenbegrenzer1";
                case "durchflussmengenbegrenzer2":
                    return "Durchflussmengenbegrenzer2";
                case "hatheizflaechenzuordnung":
                    return "Hat Heizflächenzuordnung";
                case "hatueberstroemventil":
                    return "Hat Überströmventil";
                case "istregelunghinzugefuegt":
                    return "Ist Regelung hinzugefügt";
                case "messarmaturregelung":
                    return "Messarmaturregelung";
                case "ts.da":
                    return "Außendurchmesser";
                case "ts.gedämmt":
                    return "Gedämmt";
                case "ts.material":
                    return "Material";
                case "ts.rohrfolge":
                    return "Rohrfolge";
                case "ts.teilstreckentyp":
                    return "Teilstreckentyp";
                case "spuelventilregelung":
                    return "Spülventilregelung";
                case "symbolid":
                    return "Bauteil-Symbol-ID";
                case "vorwandsystemid":
                    return "Vorwandsystem";
                default:
                    return conditionField;
            }
        }
    }

    public static class HashSetExtensions
    {
        /// <summary>
        /// Returns the stored element equal to the given value, so the caller can change that
        /// instance. Contains uses the set's comparer, while the search is a linear scan using the
        /// element's Equals.
        /// </summary>
        public static bool TryGetValue<T>(this HashSet<T> hashSet, T equalValue, out T actualValue)
        {
            if (!hashSet.Contains(equalValue))
            {
                actualValue = default;
                return false;
            }

            actualValue = hashSet.First(v => v.Equals(equalValue));
            return true;
        }
    }

}
