/*
 * Plugin entry point whose load hook only defers to the base plugin behaviour.
 */
using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.ExternalTools
{
    public class Plugin : PluginBase
    {
        public override void OnLoadingPlugin ()
        {
            base.OnLoadingPlugin ();
        }
    }
}
