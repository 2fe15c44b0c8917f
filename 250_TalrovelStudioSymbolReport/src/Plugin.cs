/*
 * Registers the symbol report plugin with the host, giving its identifier, display title and icon.
 */
using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.SymbolReport
{
	public class Plugin : TalrovelPlugin
	{

		public Plugin() : base("Talrovel.Studio.SymbolReport", "Talrovel.Studio.SymbolReport für Talrovel Studio", null)
		{
			SetImage("Images/plugin_32.png");
		}
	}
}
