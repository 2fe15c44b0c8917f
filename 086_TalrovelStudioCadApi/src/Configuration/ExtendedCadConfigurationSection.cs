/*
 * Holds an extra drawing setting as a user-editable configuration section, shown under the CAD
 * additional-settings group. Default asks the configuration repository from the service locator
 * for the stored section on every access, passing null as the key.
 */
using System.ComponentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Common.Graphics;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.CadApi.DocumentHandling;
using Microsoft.Practices.ObjectBuilder2;
using System.Configuration;

namespace Talrovel.Studio.CadApi.Configuration
{
    [UserEditableConfigurationSection("CAD/Zusatzeinstellungen")]
    public class ExtendedCadConfigurationSection : ExtendedConfigurationSection
    {
        public static ExtendedCadConfigurationSection Default
        {
            get
            {
                var repository = ServiceLocator.Resolve<IConfigurationDataRepository>();
                return repository.GetObject<ExtendedCadConfigurationSection>(null);
            }
        }

        [ConfigurationProperty("ObjectZoomFactor", DefaultValue = 1.5)]
        [DisplayName("Objekt-Zoomfaktor")]
        [Description("Gibt an, um wieviel der Zoombereich gößer ist als die Objekte auf die gezoomt werden soll (Betrifft z.B. Teilstrecken- und Fließweganzeige)")]
        [Category("Zeichnen")]
        [UserEditableConfigurationProperty]
        public double ObjectZoomFactor
        {
            // Read and written through the section's property bag under the ConfigurationProperty
            // name. The default 1.5 makes the zoom area one and a half times the objects' extent,
            // so objects 100 units wide are shown in a 150-unit area.
            get { return (double)this["ObjectZoomFactor"]; }
            set { this["ObjectZoomFactor"] = value; }
        }
    }
}
