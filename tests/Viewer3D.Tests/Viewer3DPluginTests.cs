using System;
using Microsoft.Practices.Unity;
using Talrovel.Studio.Engine.PluginModel;
using Xunit;

namespace Viewer3D.Tests
{
    /// <summary>
    /// The 3D viewer's plug-in (part 225) loaded from its "*.plugin.dll" file and started as the engine does.
    /// </summary>
    public class Viewer3DPluginTests
    {
        [Fact]
        public void DasPluginDes3DViewersWirdGeladenUndGestartet()
        {
            var service = new PluginService(new UnityContainer());

            var plugins = service.LoadPlugins(AppDomain.CurrentDomain.BaseDirectory, null, "Talrovel.Studio.Viewer3D.UI.plugin.dll");
            service.StartPlugins();

            var plugin = Assert.Single(plugins, p => p is Talrovel.Studio.Viewer3D.UI.Plugin);
            Assert.Contains(plugin, service.LoadedPlugins);
        }
    }
}
