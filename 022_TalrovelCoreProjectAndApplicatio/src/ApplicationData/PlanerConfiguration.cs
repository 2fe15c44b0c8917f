/*
 * Configuration section with the planner's contact details: two company lines, a clerk name,
 * street, postal code, city, country, e-mail, phone, mobile and fax. Every property is optional,
 * has no validation and is marked user-editable. Its getter and setter both go through the indexer
 * with the key named in its ConfigurationProperty attribute. The Display Order values run from 0
 * to 10 as an ordering hint for the fields. ProjektDeckblattFactory reads this section to fill the
 * planner Kontaktdaten of a new cover sheet and falls back to the login name when the clerk name
 * is empty.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.WPF.Converter.TypeConverter;
using Talrovel.Common.ProjectData.Model;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Configuration;

namespace Talrovel.Core.ProjectAndApplicationData.ApplicationData
{
    [UserEditableConfigurationSection("Planer")]
    public class PlanerConfiguration : ExtendedConfigurationSection
    {
        /// <summary>
        /// The string properties declare no DefaultValue, so callers should expect empty or missing
        /// values; the factory checks only Sachbearbeiter for that case.
        /// </summary>
        [Display(Name = "Unternehmen", Order = 0, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("UnternehmenZeile1", IsRequired = false)]
        public string UnternehmenZeile1
        {
            get { return (string)this["UnternehmenZeile1"]; }
            set { this["UnternehmenZeile1"] = value; }
        }

        /// <summary>
        /// The label is a single space, so the second company line shows as an unlabelled
        /// continuation of "Unternehmen" rather than as a field of its own.
        /// </summary>
        [Display(Name = " ", Order = 1, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("UnternehmenZeile2", IsRequired = false)]
        public string UnternehmenZeile2
        {
            get { return (string)this["UnternehmenZeile2"]; }
            set { this["UnternehmenZeile2"] = value; }
        }

        [Display(Name = "Sachbearbeiter", Order = 2, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Sachbearbeiter", IsRequired = false)]
        public string Sachbearbeiter
        {
            get { return (string)this["Sachbearbeiter"]; }
            set { this["Sachbearbeiter"] = value; }
        }

        [Display(Name = "Straße", Order = 3, Description = "Die Straße der Planeradresse")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Straße", IsRequired = false)]
        public string Straße
        {
            get { return (string)this["Straße"]; }
            set { this["Straße"] = value; }
        }

        [Display(Name = "Postleitzahl", Order = 4, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Postleitzahl", IsRequired = false)]
        public string Postleitzahl
        {
            get { return (string)this["Postleitzahl"]; }
            set { this["Postleitzahl"] = value; }
        }

        [Display(Name = "Ort", Order = 5, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Ort", IsRequired = false)]
        public string Ort
        {
            get { return (string)this["Ort"]; }
            set { this["Ort"] = value; }
        }

        /// <summary>
        /// Land is the only non-string setting; LänderConverter handles the text form of the Länder
        /// enum, and the factory later keeps only the enum's ToString() name.
        /// </summary>
        [Display(Name = "Land", Order = 6, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Land", IsRequired = false)]
        [TypeConverter(typeof(LänderConverter))]
        public Länder Land
        {
            // The unboxing cast needs a Länder value in the store; any other stored type would
            // throw InvalidCastException.
            get { return (Länder)this["Land"]; }
            set { this["Land"] = value; }
        }

        [Display(Name = "Email", Order = 7, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("EMail", IsRequired = false)]
        public string EMail
        {
            get { return (string)this["EMail"]; }
            set { this["EMail"] = value; }
        }

        [Display(Name = "Telefon", Order = 8, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Telefon", IsRequired = false)]
        public string Telefon
        {
            get { return (string)this["Telefon"]; }
            set { this["Telefon"] = value; }
        }

        [Display(Name = "Mobil", Order = 9, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Mobil", IsRequired = false)]
        public string Mobil
        {
            get { return (string)this["Mobil"]; }
            set { this["Mobil"] = value; }
        }

        /// <summary>
        /// The property is named Fax but its stored key is "Telefax"; renaming the key in the
        /// attribute without the getter and setter would stop existing settings from being read.
        /// </summary>
        [Display(Name = "Fax", Order = 10, Description = "")]
        [UserEditableConfigurationProperty]
        [ConfigurationProperty("Telefax", IsRequired = false)]
        public string Fax
        {
            // The getter and setter must use the same key as the attribute; the factory copies
            // this value into Kontaktdaten.Telefax.
            get { return (string)this["Telefax"]; }
            set { this["Telefax"] = value; }
        }
    }
}
