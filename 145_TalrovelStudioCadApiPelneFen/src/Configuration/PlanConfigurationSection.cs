/*
 * Configuration section for floor plan drawings, stored under its own type in the configuration
 * repository. It inherits every setting and Configure from PelneFenConfigurationSection and only
 * makes GridSpace editable in the property grid.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using System.Configuration;
using System.ComponentModel;
using System.Windows;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.CadApi.PelneFen.Configuration
{
    [UserEditableConfigurationSection("CAD/Grundriss")]
    public class PlanConfigurationSection : PelneFenConfigurationSection
    {
        /// <summary>
        /// Hides the base Default, so PlanConfigurationSection.Default fetches the plan section
        /// instead of the base one.
        /// </summary>
        public static new PlanConfigurationSection Default
        {
            get { return ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<PlanConfigurationSection>(); }
        }

        /// <summary>
        /// Same key and default as the base; the added UserEditableConfigurationProperty makes the
        /// grid spacing editable for plan settings.
        /// </summary>
        [ConfigurationProperty("GridSpace", DefaultValue = 0.1)]
        [Category("Zeichenhilfen")]
        [DisplayName("Rasterabstand")]
        [Description("Stellt Rasterabstand ein (nur bei neuem Dokument")]
        [UserEditableConfigurationProperty]
        public override double GridSpace
        {
            get { return (double)this["GridSpace"]; }
            set { this["GridSpace"] = value; }
        }

        public override Visibility PropertyGridSearchBoxVisibility
        {
            get { return Visibility.Visible; }
        }
    }
}
