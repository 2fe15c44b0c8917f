using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Talrovel.Messages.Services;

namespace Talrovel.Common.Language;

public class LanguageUtilities
{
  private static readonly Dictionary<string, string> KnownCultures = new()
  {
    { "en", "en-GB" },
    { "cs", "cs-CZ" },
    { "da", "da-DK" },
    { "de", "de-DE" },
    { "es", "es-ES" },
    { "fr", "fr-FR" },
    { "it", "it-IT" },
    { "nb", "nb-NO" },
    { "nl", "nl-NL" },
    { "pl", "pl-PL" },
    { "pt", "pt-PT" },
  };

  public static void UpdateApplicationLanguage(string languageId)
  {
    var result = GetValidCultureInfo(languageId);
    // Sets the default for threads created later as well as for the current thread.
    CultureInfo.DefaultThreadCurrentCulture = result;
    CultureInfo.DefaultThreadCurrentUICulture = result;
    Thread.CurrentThread.CurrentCulture = result;// für Convert/Parse Methoden
    Thread.CurrentThread.CurrentUICulture = result;
    // Avalon Specific (XAML Anzeige zb OverridesDefaultStyle etc)
    var globalLanguageProperty = FrameworkElement.LanguageProperty.GetMetadata(typeof(FrameworkElement)) as FrameworkPropertyMetadata;
    var language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.ToString());
    // OverrideMetadata on the same type may be called only once per process; a second call with a
    // different language throws.
    if (globalLanguageProperty?.DefaultValue != language)
    {
      // Sollte nur, wenn die Sprachdatei ausgewählt wird, durchgeführt werden
      FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
        new FrameworkPropertyMetadata(language));
    }

    // Derived from the culture just set, so it follows any fallback to German.
    DitaTextLookup.CurrentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.ToLowerInvariant();
  }

  /// <summary>
  /// Ermittelt, ob die angegebene Culture-ID gültig ist und die Applikation sie unterstützt.
  /// </summary>
  /// <param name="languageId">ZweibuchstabenID oder vollständige CultureID</param>
  private static CultureInfo GetValidCultureInfo(string languageId)
  {
    try
    {
      // Der Check erfolgt unkritisch und prüft die im Talrovel-Bereich gültigen Sprachen.
      // Null oder WhiteSpace wird auf die Sprach-ID der aktuellen Kultur abgebildet.
      if (string.IsNullOrWhiteSpace(languageId))
      {
        // An empty input takes the language of the current culture, which then still has to pass
        // the check.
        languageId = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
      }

      if (IsValidCultureName(languageId))
      {
        // Bekannte ZweibuchstabenIDs werden auf die vollständige CultureID abgebildet.
        if (KnownCultures.TryGetValue(languageId.ToLowerInvariant(), out var knownCulture))
        {
          return new CultureInfo(knownCulture);
        }

        return new CultureInfo(languageId);
      }
    }
    catch (Exception e)
    {
      // Any culture that fails to build is logged and then handled like an unsupported one.
      Console.WriteLine(e);
    }

    // The message is queued on the dispatcher so the caller is not blocked; this needs a running
    // WPF application, or Application.Current is null and this throws.
    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
    {
      if (IsValidCultureName(languageId))
      {
        MessageBox.Show("Die Sprache '" + languageId + "' wird von dieser Applikation derzeit nicht unterstützt. Deshalb geht es weiter in deutscher Sprache.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
      }
      else
      {
        MessageBox.Show("Die Angabe '" + languageId + "' bezeichnet keine gültige Sprach-ID. Deshalb geht es weiter in deutscher Sprache.", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }));
    return new CultureInfo("de-DE");
  }

  private static bool IsValidCultureName(string name)
  {
    if (string.IsNullOrWhiteSpace(name))
    {
      return false;
    }

    // Compares without regard to case against every culture name the system knows.
    return CultureInfo.GetCultures(CultureTypes.AllCultures).Any(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
  }
}
