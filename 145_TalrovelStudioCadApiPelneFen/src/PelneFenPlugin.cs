using Talrovel.Studio.Engine.PluginModel;

namespace Talrovel.Studio.CadApi.PelneFen
{
    public class PelneFenPlugin : PluginBase
    {
    }
}
