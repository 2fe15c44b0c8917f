/*
 * Declares the plugin for this assembly, passing its namespace string as both base constructor
 * arguments.
 */
using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.PinkPersistence.MapCreation
{
    public class Plugin : TalrovelPlugin
    {
        public Plugin() : base("Talrovel.Studio.PinkPersistence.MapCreation", "Talrovel.Studio.PinkPersistence.MapCreation")
        {
        }
    }
}
