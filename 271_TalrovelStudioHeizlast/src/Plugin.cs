using Talrovel.Studio.Engine.PluginModel;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.Heizlast
{
  public class Plugin : PluginBase
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnLoadingPlugin()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnPluginsLoaded()
    {
    }
  }
}
