/*
 * User-editable configuration section holding three text lines for a logo used in the printed
 * heating-load calculation. Default fetches the current section from the configuration data
 * repository through the service locator. Each setter stores its value and then calls Configure,
 * which pushes all three lines to the resolved ITalrovelBase. Setting one line therefore sends the
 * other two again with their current values.
 */
namespace Talrovel.Studio.Heizlast.Configuration
{
    using System;
    using System.ComponentModel;
    using System.Configuration;

    using Engine.Resolver;

    using Interface;

    using Common.Services.Contracts.Configuration;

    [UserEditableConfigurationSection("Berechnungen/Logos")]
    public class LogoConfigurationSection : ExtendedConfigurationSection
    {
        public static LogoConfigurationSection Default
        {
            get
            {
                // Resolves the repository and fetches the section on every access; nothing is
                // cached in this class.
                return ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<LogoConfigurationSection>();
            }
        }

        [ConfigurationProperty("TextLogo1")]
        [DisplayName("Zeile1")]
        [Description("Firmenlogo das in der Heizalstberechung im Ausdruck verwenden wird")]
        [UserEditableConfigurationProperty]
        [Category("Textlogo")]
        public String TextLogo1
        {
            get
            {
               return (String) this["TextLogo1"];
            }
            set
            {
                // The value is stored before Configure runs, because Configure reads it back
                // through the getter.
                this["TextLogo1"] = value;
                // ITalrovelBase is resolved anew on each assignment.
                Configure(ServiceLocator.Resolve<ITalrovelBase>());
            }

        }

        [ConfigurationProperty("TextLogo2")]
        [DisplayName("Zeile2")]
        [Description("Firmenlogo das in der Heizalstberechung im Ausdruck verwenden wird")]
        [UserEditableConfigurationProperty]
        [Category("Textlogo")]
        public String TextLogo2
        {
            get
            {
                return (String)this["TextLogo2"];
            }
            set
            {
                this["TextLogo2"] = value;
                Configure(ServiceLocator.Resolve<ITalrovelBase>());
            }

        }

        [ConfigurationProperty("TextLogo3")]
        [DisplayName("Zeile3")]
        [Description("Firmenlogo das in der Heizalstberechung im Ausdruck verwenden wird")]
        [UserEditableConfigurationProperty]
        [Category("Textlogo")]
        public String TextLogo3
        {
            get
            {
                return (String)this["TextLogo3"];
            }
            set
            {
                this["TextLogo3"] = value;
                Configure(ServiceLocator.Resolve<ITalrovelBase>());
            }

        }

        /// <summary>
        /// Sends all three lines under keys that match their ConfigurationProperty names. Values
        /// that were never assigned through the setters reach ITalrovelBase only when this is
        /// called directly.
        /// </summary>
        public void Configure(ITalrovelBase talrovelBase)
        {
            talrovelBase.SetConfigurationParameter("TextLogo1", this.TextLogo1);
            talrovelBase.SetConfigurationParameter("TextLogo2", this.TextLogo2);
            talrovelBase.SetConfigurationParameter("TextLogo3", this.TextLogo3);
        }
    }
}
