/*
 * Configuration section for report page layout, implementing ISeitenLayoutOptionen: two header
 * lines, a logo path, and nine footer lines in left, middle and right columns of three. Default
 * texts may hold $(...) placeholders such as project number or page counts, which the section
 * keeps as plain text. Each text setter goes through SetPropertyWithNotify, which writes the store
 * and raises a change notification only when the value differs. The logo path falls back to an
 * image bundled beside the executing assembly, and LogoPathVisibility is derived from whether that
 * fallback is in use.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Printing.Contracts;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows;

namespace Talrovel.Core.ProjectAndApplicationData.ApplicationData
{
    [UserEditableConfigurationSection("Seitenlayout")]
    public class SeitenLayoutOptionen : ExtendedConfigurationSection, ISeitenLayoutOptionen
    {
        /// <summary>
        /// This is computed once per instance from the folder of the executing assembly, so for an
        /// assembly in folder X it is X\Images\companyLogo.png. It is a plain field, not a stored
        /// setting.
        /// </summary>
        public readonly string defaultLogoPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Images", "companyLogo.png");

        /// <summary>
        /// The default puts project number and name on one line, joined by " - ".
        /// </summary>
        [DisplayName("Kopfzeile 1")]
        [Description("Erste Kopfzeile, die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Kopfzeile1", IsRequired = false, DefaultValue = "$(Projekt.Allgemein.Nummer) - $(Projekt.Allgemein.Name)")]
        public string Kopfzeile1 { get { return (string)this["Kopfzeile1"]; } set { SetPropertyWithNotify("Kopfzeile1", value); } }

        [DisplayName("Kopfzeile 2")]
        [Description("Zweite Kopfzeile, die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Kopfzeile2", IsRequired = false, DefaultValue = "$(Projekt.Allgemein.PLZ) $(Projekt.Allgemein.Ort)")]
        public string Kopfzeile2 { get { return (string)this["Kopfzeile2"]; } set { SetPropertyWithNotify("Kopfzeile2", value); } }

        /// <summary>
        /// The stored default is an empty string, which stands for "use the bundled logo".
        /// </summary>
        [DisplayName("Firmenlogo")]
        [Description("Firmenlogo")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Firmenlogo", IsRequired = false, DefaultValue = "")]
        public string Firmenlogo
        {
            get
            {
                // Null and empty both map to defaultLogoPath, so readers never get an empty logo
                // path.
                return string.IsNullOrEmpty((string)this["Firmenlogo"]) ?
                               defaultLogoPath : (string)this["Firmenlogo"];
            }
            set
            {
                // Storing defaultLogoPath itself keeps the full path in the store, but it reads
                // back the same as an empty value.
                SetPropertyWithNotify("Firmenlogo", value);
                // This fires even when the value was unchanged, in addition to the notification
                // SetPropertyWithNotify sends for a real change.
                OnPropertyChanged(nameof(Firmenlogo));
                // LogoPathVisibility has no setter, so bindings learn that it changed only through
                // this notification.
                OnPropertyChanged(nameof(LogoPathVisibility));
            }
        }

        public Visibility LogoPathVisibility
        {
            get
            {
                // This compares the resolved path by ordinal string equality. For example, a
                // stored "" yields defaultLogoPath and so Hidden, while a stored "logo.png" yields
                // Visible. The same default file written as a different path string also counts as
                // a custom logo.
                return Firmenlogo == defaultLogoPath ? Visibility.Hidden : Visibility.Visible;
            }
        }

        /// <summary>
        /// All left and middle footer lines default to empty.
        /// </summary>
        [DisplayName("Fußzeile links 1")]
        [Description("Erste Fußzeile (links), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileLinks1", IsRequired = false, DefaultValue = "")]
        public string FußzeileLinks1 { get { return (string)this["FußzeileLinks1"]; } set { SetPropertyWithNotify("FußzeileLinks1", value); } }

        [DisplayName("Fußzeile links 2")]
        [Description("Zweite Fußzeile (links), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileLinks2", IsRequired = false, DefaultValue = "")]
        public string FußzeileLinks2 { get { return (string)this["FußzeileLinks2"]; } set { SetPropertyWithNotify("FußzeileLinks2", value); } }

        [DisplayName("Fußzeile Links 3")]
        [Description("Dritte Fußzeile (links), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileLinks3", IsRequired = false, DefaultValue = "")]
        public string FußzeileLinks3 { get { return (string)this["FußzeileLinks3"]; } set { SetPropertyWithNotify("FußzeileLinks3", value); } }

        [DisplayName("Fußzeile Mitte 1")]
        [Description("Erste Fußzeile (Mitte), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileMitte1", IsRequired = false, DefaultValue = "")]
        public string FußzeileMitte1 { get { return (string)this["FußzeileMitte1"]; } set { SetPropertyWithNotify("FußzeileMitte1", value); } }

        [DisplayName("Fußzeile Mitte 2")]
        [Description("Zweite Fußzeile (Mitte), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileMitte2", IsRequired = false, DefaultValue = "")]
        public string FußzeileMitte2 { get { return (string)this["FußzeileMitte2"]; } set { SetPropertyWithNotify("FußzeileMitte2", value); } }

        [DisplayName("Fußzeile Mitte 3")]
        [Description("Dritte Fußzeile (Mitte), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileMitte3", IsRequired = false, DefaultValue = "")]
        public string FußzeileMitte3 { get { return (string)this["FußzeileMitte3"]; } set { SetPropertyWithNotify("FußzeileMitte3", value); } }

        /// <summary>
        /// This is the only footer line with a non-empty default, a "page current of total" text
        /// built from two layout placeholders.
        /// </summary>
        [DisplayName("Fußzeile rechts 1")]
        [Description("Erste Fußzeile (rechts), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileRechts1", IsRequired = false, DefaultValue = "Seite $(Layout.SeiteAktuell) von $(Layout.SeiteGesamt)")]
        public string FußzeileRechts1 { get { return (string)this["FußzeileRechts1"]; } set { SetPropertyWithNotify("FußzeileRechts1", value); } }

        [DisplayName("Fußzeile rechts 2")]
        [Description("Zweite Fußzeile (rechts), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileRechts2", IsRequired = false, DefaultValue = "")]
        public string FußzeileRechts2 { get { return (string)this["FußzeileRechts2"]; } set { SetPropertyWithNotify("FußzeileRechts2", value); } }

        [DisplayName("Fußzeile rechts 3")]
        [Description("Dritte Fußzeile (rechts), die in Reports verwendet werden kann")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("FußzeileRechts3", IsRequired = false, DefaultValue = "")]
        public string FußzeileRechts3 { get { return (string)this["FußzeileRechts3"]; } set { SetPropertyWithNotify("FußzeileRechts3", value); } }

        /// <summary>
        /// The stored value must be non-null for the Equals call. Every property routed here
        /// declares a DefaultValue, so an unset key reads as that default instead of null.
        /// </summary>
        private void SetPropertyWithNotify(string propertyName, string value)
        {
            if (!this[propertyName].Equals(value))
            {
                // The store is updated before the notification, so handlers that read the property
                // see the new value.
                this[propertyName] = value;
                this.OnPropertyChanged(propertyName);
            }
        }
    }
}
