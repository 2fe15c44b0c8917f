/*
 * Looks up a key in the wanted culture's translations, then in the default culture's, and finally
 * returns the key unchanged. TranslationsCreator builds the culture-to-file map on the first
 * lookup, and the map is reused afterwards.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Talrovel.Translation.Explicit
{
    public class Translator
    {
        public string GetTranslation(string key)
        {
            // Accessing Translations here triggers the map build on first use, and reading a
            // repository's entries loads its file. A key missing in the wanted culture falls
            // through to the default culture before the key itself is returned.
            if (Translations.TryGetValue(_wantedCulture, out var wantedTranslation) && wantedTranslation.Translations.TryGetValue(key, out var translation))
            {
                return translation;
            }

            if (Translations.TryGetValue(_defaultCulture, out var defaultTranslation) && defaultTranslation.Translations.TryGetValue(key, out var altTranslation))
            {
                return altTranslation;
            }
            
            return key;
        }

        private readonly string _tranlationBaseFileName;
        private readonly CultureInfo _wantedCulture;
        private readonly CultureInfo _defaultCulture;
        private IDictionary<CultureInfo, TranslationRepository>? _translations;

        private IDictionary<CultureInfo, TranslationRepository> Translations
            => _translations ?? (_translations = CreateTranslations());

        private IDictionary<CultureInfo, TranslationRepository> CreateTranslations()
        {
            return TranslationsCreator.CreateTranslations(_tranlationBaseFileName, _wantedCulture, _defaultCulture);
        }

        public Translator(string tranlationBaseFileName, CultureInfo wantedCulture, CultureInfo? defaultCulture = null)
        {
            _tranlationBaseFileName = tranlationBaseFileName;
            _wantedCulture = wantedCulture;
            _defaultCulture = defaultCulture ?? new CultureInfo("en");
        }
    }
}
