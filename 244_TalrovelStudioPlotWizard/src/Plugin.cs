/*
 * Exposes the plot wizard as a TalrovelPlugin, passing its name, a German caption and null to the
 * base constructor.
 */
using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.PlotWizard
{
    public class Plugin : TalrovelPlugin
    {
        public Plugin()
          : base("PlotWizard", "PlotWizard für Talrovel STUDIO", null)
        { }
    }
}
