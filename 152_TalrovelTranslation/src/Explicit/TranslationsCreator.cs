/*
 * Decides which .resx files back a wanted culture and its fallback culture, keyed by CultureInfo
 * but matched on two-letter language names only. ReadTranslations looks for the wanted language's
 * file and falls back to the default language when there is none. When the two languages differ,
 * it adds the default language's file as a second entry. CreateTranslations then makes sure the
 * wanted language has an entry, pointing it at the default-language repository if needed.
 * Repositories are only constructed here, and no file is read until a translation is requested.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Talrovel.Translation.Explicit
{
    public static class TranslationsCreator
    {
        public static IDictionary<CultureInfo, TranslationRepository> CreateTranslations(string translationBaseFileName, CultureInfo cultureInfo, CultureInfo defaultCulture = null)
        {
            if (defaultCulture == null)
            {
                defaultCulture = new CultureInfo("en");
            }
            IDictionary<CultureInfo, TranslationRepository> translations = ReadTranslations(translationBaseFileName, cultureInfo, defaultCulture);
            // Example: the wanted culture is fr, the default is en, and only Texts.resx exists.
            // ReadTranslations returns {en: Texts.resx}, no key has language fr, so fr is added
            // and mapped to the same repository.
            if (TryGetCultureInfoKey(cultureInfo, translations) == null)
            {
                var defaultLanguageId = defaultCulture.TwoLetterISOLanguageName.ToLowerInvariant();
                var defaultTranslation = translations.FirstOrDefault(kv => kv.Key.TwoLetterISOLanguageName.ToLowerInvariant() == defaultLanguageId).Value;
                if (defaultTranslation != null)
                {
                    translations.Add(cultureInfo, defaultTranslation);
                }
            }
            return translations;
        }

        private static CultureInfo TryGetCultureInfoKey(CultureInfo cultureInfo, IDictionary<CultureInfo, TranslationRepository> translations)
        {
            var languageToTranslate = cultureInfo.TwoLetterISOLanguageName.ToLowerInvariant();
            return translations.Keys.FirstOrDefault(ci => ci.TwoLetterISOLanguageName.ToLowerInvariant() == languageToTranslate);
        }

        private static Dictionary<CultureInfo, TranslationRepository> ReadTranslations(string translationBaseFileName, CultureInfo cultureInfo, CultureInfo defaultCulture)
        {
            var fileName = TryGetLanguageResourceFilename(translationBaseFileName, cultureInfo, defaultCulture);
            if (fileName == null)
            {
                cultureInfo = defaultCulture;
                fileName = TryGetLanguageResourceFilename(translationBaseFileName, cultureInfo, defaultCulture);
                if (fileName == null)
                {
                    // With no file for either language the map is empty, and every lookup in
                    // Translator then falls through to returning the key itself.
                    return [];
                }
            }

            Dictionary<CultureInfo, TranslationRepository> translations = [];
            translations.Add(cultureInfo, new TranslationRepository(fileName));
            if (cultureInfo.TwoLetterISOLanguageName.ToLowerInvariant() != defaultCulture.TwoLetterISOLanguageName.ToLowerInvariant())
            {
                cultureInfo = defaultCulture;
                fileName = TryGetLanguageResourceFilename(translationBaseFileName, cultureInfo, defaultCulture);
                if (fileName != null)
                {
                    translations.Add(cultureInfo, new TranslationRepository(fileName));
                }
            }
            return translations;
        }

        private static string TryGetLanguageResourceFilename(string translationBaseFileName, CultureInfo cultureInfo, CultureInfo? defaultCulture)
        {
            var path = Path.GetDirectoryName(translationBaseFileName);
            var name = Path.GetFileNameWithoutExtension(translationBaseFileName);
            var cultureTwoLetter = cultureInfo.TwoLetterISOLanguageName.ToLowerInvariant();
            // Example: base C:\res\Texts.resx with culture de-DE gives C:\res\Texts.de.resx,
            // because the base name loses its extension before the language suffix is appended.
            var target = name + "." + cultureTwoLetter;
            var resultFileName = Path.Combine(path, target + ".resx");
            if (File.Exists(resultFileName))
            {
                return resultFileName;
            }
            // The unsuffixed base file counts as the default language's file, but only when no
            // language-suffixed file for that language exists.
            if (cultureTwoLetter == defaultCulture.TwoLetterISOLanguageName.ToLowerInvariant())
            {
                target = name;
                resultFileName = Path.Combine(path, target + ".resx");
                if (File.Exists(resultFileName))
                {
                    return resultFileName;
                }
            }
            return null;
        }
    }
}
