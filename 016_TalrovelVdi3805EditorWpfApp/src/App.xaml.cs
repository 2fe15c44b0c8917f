/*
 * Picks the interface culture from a /language command-line argument, defaulting to German, and
 * applies it to the UI thread and to all WPF elements before calling base.OnStartup.
 * IsLanguageArgument is public so that the main window can skip the same argument when it looks
 * for the file to open.
 */
using Talrovel.Vdi3805.Editor.UI.Controls.Properties;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace Talrovel.Vdi3805.Editor.WpfApp
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            var args = Environment.GetCommandLineArgs().Skip(1).ToArray();

            // Null, which comes from a missing argument or one with no separator, falls back to
            // "de".
            string language = TryGetLanguageFromCommandLine(args) ?? "de";

            SetApplicationLanguage(language);

            base.OnStartup(e);
        }

        string TryGetLanguageFromCommandLine(string[] args)
        {
            var lang = args.FirstOrDefault(arg => IsLanguageArgument(arg));

            if (lang != null)
            {
                int pos = lang.IndexOf('=');
                if (pos < 0)
                    pos = lang.IndexOf(':');
                // A value of "/language" alone or "/languagefr" has no separator at a position
                // above zero, so it yields null.
                if (pos > 0)
                {
                    string culture = lang.Substring(pos + 1).ToLowerInvariant();
                    // Any value other than de maps to en, so "/Language:FR" gives "en".
                    if (culture != "de")
                        culture = "en";
                    return culture;
                }
            }
            return null;
        }

        public static bool IsLanguageArgument(string arg)
        {
            return arg.ToLower().StartsWith("/language");
        }

        private void SetApplicationLanguage(string culture)
        {
            CultureInfo cultureInfo = new CultureInfo(culture);
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            // This sets the default language of all FrameworkElements so that bindings format
            // numbers and dates in this culture. WPF allows this metadata override only once per
            // type.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentUICulture.ToString())));
        }
    }
}
