/*
 * Fills gaps in per-language article texts: in every language, an article whose first short text
 * is blank gets a copy of the English entry's data or, failing that, the German entry's, tagged
 * with that fallback language. SetDefaultValues chooses the order of languages and edits the
 * caller's dictionaries in place. TryCreateNewLanguageData decides for each entry whether a
 * replacement exists. English and German are handled first, so the languages after them fall back
 * to English and German dictionaries that have already been filled.
 */
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Model;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.Articles.Persistence.Services
{
    internal class DefaultLanguageDataCreator
    {
        public static void SetDefaultValues(IDictionary<LanguageId, IDictionary<ArticleLink, ArticleLanguageData>> languageDictionaries)
        {
            var enLanguage = new LanguageId("en");
            var deLanguage = new LanguageId("de");

            languageDictionaries.TryGetValue(enLanguage, out var enDictionary);
            languageDictionaries.TryGetValue(deLanguage, out var deDictionary);

            // Without an English or German dictionary there is nothing to copy from, so every
            // dictionary is left as it is.
            if (enDictionary == null && deDictionary == null)
            {
                return;
            }

            // Override the default fallback handling for en and de
            var languagesToHandle = new List<LanguageId>();
            if (enDictionary != null)
            {
                languagesToHandle.Add(enLanguage);
            }
            if (deDictionary != null)
            {
                languagesToHandle.Add(deLanguage);
            }
            // All remaining languages come after en and de, in key enumeration order. The order
            // matters because each dictionary is updated before the next one is read.
            var extraLanguagesToHandle = languageDictionaries.Keys.Except(new[] { enLanguage, deLanguage }).ToArray();
            languagesToHandle.AddRange(extraLanguagesToHandle);

            foreach (var languageToHandle in languagesToHandle)
            {
                var languageDictionary = languageDictionaries[languageToHandle];
                // Replacements are collected first and applied after the loop, because assigning
                // into languageDictionary while enumerating it would change the collection being
                // iterated.
                var newEntries = new Dictionary<ArticleLink, ArticleLanguageData>();

                foreach (var pair in languageDictionary)
                {
                    var newLanguageData = TryCreateNewLanguageData(pair.Key, pair.Value, languageDictionary, enLanguage, enDictionary, deLanguage, deDictionary);
                    if (newLanguageData != null)
                    {
                        newEntries.Add(pair.Key, newLanguageData);
                    }
                }

                foreach (var entry in newEntries)
                {
                    languageDictionary[entry.Key] = entry.Value;
                }
            }
        }

        private static ArticleLanguageData TryCreateNewLanguageData(
            ArticleLink articleLink,
            ArticleLanguageData data,
            IDictionary<ArticleLink, ArticleLanguageData> currentDictionary,
            LanguageId firstFallbackLanguage,
            IDictionary<ArticleLink, ArticleLanguageData> firstFallbackDictionary,
            LanguageId secondFallbackLanguage,
            IDictionary<ArticleLink, ArticleLanguageData> secondFallbackDictionary)
        {
            // Only a blank or whitespace ShortText1 triggers a fallback, and then every field is
            // taken from the fallback entry, not just the empty ones.
            if (string.IsNullOrWhiteSpace(data.ShortText1))
            {
                // The reference check stops a dictionary from falling back to itself, so for the
                // English dictionary the German one is tried instead. For example, if en has no
                // short text for an article and de has one, the en entry becomes the de data
                // tagged de.
                if (firstFallbackDictionary != null
                    && currentDictionary != firstFallbackDictionary
                    && firstFallbackDictionary.TryGetValue(articleLink, out var firstFallbackData)
                    && !string.IsNullOrWhiteSpace(firstFallbackData.ShortText1))
                {
                    // The copy is tagged with the fallback language, not the language of the
                    // dictionary it is stored in.
                    return new ArticleLanguageData(
                        firstFallbackData.ShortText1,
                        firstFallbackData.ShortText2,
                        firstFallbackData.LongText,
                        firstFallbackData.DimensionText,
                        firstFallbackData.MainCommodityGroupText,
                        firstFallbackData.CommodityGroupText,
                        firstFallbackData.DiscountGroup,
                        firstFallbackLanguage);
                }
                else if (secondFallbackDictionary != null
                    && currentDictionary != secondFallbackDictionary
                    && secondFallbackDictionary.TryGetValue(articleLink, out var secondFallbackData)
                    && !string.IsNullOrWhiteSpace(secondFallbackData.ShortText1))
                {
                    return new ArticleLanguageData(
                        secondFallbackData.ShortText1,
                        secondFallbackData.ShortText2,
                        secondFallbackData.LongText,
                        secondFallbackData.DimensionText,
                        secondFallbackData.MainCommodityGroupText,
                        secondFallbackData.CommodityGroupText,
                        secondFallbackData.DiscountGroup,
                        secondFallbackLanguage);
                }
            }
            // Null means the entry keeps its current data, either because its short text is
            // present or because no other language has a short text for the article.
            return null;
        }
    }
}
