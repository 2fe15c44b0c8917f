using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.ExternalTools.Model;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.EvroBex
{
    /// <summary>
    /// Klasse zur Initialisierung des Plugins.
    /// </summary>
    /// <seealso cref="Talrovel.Studio.Engine.PluginModel.TalrovelPlugin" />
    public class Plugin : TalrovelPlugin
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Plugin" /> class.
        /// </summary>
        public Plugin() : base("Talrovel.Studio.EvroBex", "Talrovel.Studio.EvroBex für Talrovel Studio")
        {
        }

        /// <summary>
        /// Unity fills this property after construction, so it is only used from OnPluginsLoaded,
        /// not in the constructor.
        /// </summary>
        [Dependency]
        public ExternalApplicationsRepository ExternalApps { get; set; }

        /// <summary>
        /// Ruft auf, wenn alle Plugins geladen wurden.
        /// </summary>
        public override void OnPluginsLoaded()
        {
            base.OnPluginsLoaded();

            // The registry is read here, once per call, so a tool installed after startup is not
            // found until the next load.
            var webselektorApp = new EvroBexApplication();
            if (webselektorApp.IsInstalled)
            {
                // Only an existing executable is listed; each call adds another entry.
                ExternalApps.DetectedApplications.Add(webselektorApp);
            }
        }
    }
}
