/*
 * Registers this module with the host, passing a display name, a description and null.
 */
using Talrovel.Studio.Engine.PluginModel;


namespace Talrovel.Studio.Commandline
{
    public class Plugin : TalrovelPlugin
    {
        public Plugin()
          : base("Kommandozeile", "Kommandozeile für Talrovel STUDIO", null)
        {
        }
      
    }
}
