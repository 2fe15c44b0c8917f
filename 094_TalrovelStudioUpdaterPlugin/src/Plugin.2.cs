/*
 * Entry class for the plugin; both load-time hooks are empty.
 */
using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.UpdaterPlugin
{
  public class Plugin : PluginBase
  {
    public override void OnLoadingPlugin()
    {
    }

		public override void OnPluginsLoaded()
    {
    }
  }
}
