/*
 * Looks up a localized assortment name under the resource key "Assortment_" plus the lowercased
 * assortment id. If there is none, it falls back to the given English name and then to the id
 * itself.
 */
using System.Globalization;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Extensions
{
    public static class AssortmentExtensions
    {
        public static string GetAssortmentName(this Assortment assortment, CultureInfo cultureInfo)
        {
            return GetAssortmentName(assortment.Id, cultureInfo, assortment.EnglishName.Value);
        }

        public static string GetAssortmentName(this AssortmentId assortmentId, CultureInfo cultureInfo, string englishAssortmentName = null)
        {
            var resourceId = "Assortment_" + assortmentId.Value.ToLowerInvariant();
            var translated = new MaterialArticlesResourceLoader().GetStringResource(resourceId, cultureInfo);

            // A result equal to the key counts as a missing resource, so the raw key is never
            // returned as a name.
            if (string.IsNullOrEmpty(translated) || translated == resourceId)
                return englishAssortmentName ?? assortmentId;

            return translated;
        }
    }
}
