/*
 * Registers the HaustechnikToolbar plugin with its identifier and display text through the
 * TalrovelPlugin base constructor, and sets its image.
 */
using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.HaustechnikToolbar
{
    public class Plugin : TalrovelPlugin
    {
        public Plugin()
            : base("Talrovel.Studio.HaustechnikToolbar", "Talrovel.Studio.HaustechnikToolbar für Talrovel Studio")
        {
            this.SetImage("Images/plugin_32.png");
        }
    }
}
