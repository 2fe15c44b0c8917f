/*
 * Configuration section for riser schema drawings, stored under its own type in the configuration
 * repository. It inherits every setting and Configure from PelneFenConfigurationSection. It makes
 * GridSpace editable and redeclares Snap, Grid and OSnap so that grid snap and grid display
 * default to on. Configure passes these values on unchanged, so a schema document starts with the
 * grid shown and grid snap active unless the user changes them.
 */
using System.Configuration;
using System.Windows;
using System.ComponentModel;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.CadApi.PelneFen.Configuration
{
    [UserEditableConfigurationSection("CAD/Strangschema")]
    public class SchemaConfigurationSection : PelneFenConfigurationSection
    {
        /// <summary>
        /// Hides the base Default so the schema section is fetched by its own type from the
        /// repository.
        /// </summary>
        public static new SchemaConfigurationSection Default
        {
            get { return ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<SchemaConfigurationSection>(); }
        }

        /// <summary>
        /// Same key and default 0.1 as the base, but marked editable in the property grid.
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

        /// <summary>
        /// Default true here, where the base declares false; the key "Snap" is unchanged.
        /// </summary>
        [ConfigurationProperty("Snap", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Rasterfang")]
        [Description("Aktiviert den Fang am Raster")]
        [UserEditableConfigurationProperty]
        public override bool Snap
        {
            get { return (bool)this["Snap"]; }
            set { this["Snap"] = value; }
        }

        /// <summary>
        /// Default true here, where the base declares false; Configure assigns it to
        /// viewModel.GRID.
        /// </summary>
        [ConfigurationProperty("Grid", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Raster")]
        [Description("Zeichenraster anzeigen")]
        [UserEditableConfigurationProperty]
        public override bool Grid
        {
            get { return (bool)this["Grid"]; }
            set { this["Grid"] = value; }
        }

        /// <summary>
        /// Redeclared with the same key and the same default, true, as the base declaration.
        /// </summary>
        [ConfigurationProperty("OSnap", DefaultValue = true)]
        [Category("Zeichenhilfen")]
        [DisplayName("Objektfang")]
        [Description("Fang an z.B. Endpunkten usw.")]
        [UserEditableConfigurationProperty]
        public override bool OSnap
        {
            get { return (bool)this["OSnap"]; }
            set { this["OSnap"] = value; }
        }

        public override Visibility PropertyGridSearchBoxVisibility
        {
            get { return Visibility.Visible; }
        }
    }
}
