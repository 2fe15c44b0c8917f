using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.PluginModel
{
    /// <summary>
    /// Loads the plug-ins of the studio: each plug-in assembly ("*.plugin.dll") is loaded, every
    /// <see cref="IPlugin"/> class in it is created through the container, told that it loads and asked to
    /// register its global services. Starting, resetting and unloading go to all loaded plug-ins in load order.
    /// </summary>
    public class PluginService : IPluginService
    {
        private readonly IUnityContainer _unityContainer;
        private readonly List<IPlugin> _loadedPlugins = new List<IPlugin>();

        public PluginService(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        public IEnumerable<IPlugin> LoadedPlugins => _loadedPlugins.ToArray();

        public event EventHandler<string> LoadingPlugin;

        public Task<IPlugin> LoadPlugin(string fileName)
        {
            return Task.FromResult(LoadPluginsFromFile(fileName).FirstOrDefault());
        }

        public IEnumerable<IPlugin> LoadPlugins(string directory, string[] ignoredPlugins, params string[] searchPatterns)
        {
            var files = searchPatterns
                .SelectMany(pattern => Directory.GetFiles(directory, pattern))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Where(file => ignoredPlugins == null || !ignoredPlugins.Contains(Path.GetFileName(file), StringComparer.OrdinalIgnoreCase))
                .OrderBy(file => file, StringComparer.OrdinalIgnoreCase);
            return files.SelectMany(LoadPluginsFromFile).ToArray();
        }

        public Task<IEnumerable<IPlugin>> LoadPluginsAsync(string directory, string[] ignoredPlugins, string searchPattern = "*.plugin.dll")
        {
            return Task.FromResult(LoadPlugins(directory, ignoredPlugins, searchPattern));
        }

        public Task<IEnumerable<IPlugin>> LoadPluginsAsync(IEnumerable<string> pluginFiles)
        {
            return Task.FromResult<IEnumerable<IPlugin>>(pluginFiles.SelectMany(LoadPluginsFromFile).ToArray());
        }

        public void StartPlugins()
        {
            foreach (var plugin in _loadedPlugins)
            {
                // A plug-in's [Dependency] properties may name services that a plug-in loaded after it registers.
                _unityContainer.BuildUp(plugin.GetType(), plugin);
                plugin.OnPluginsLoaded();
            }
        }

        public void ResetConfigurations()
        {
            foreach (var plugin in _loadedPlugins)
            {
                plugin.ResetConfiguration();
            }
        }

        public void UnloadPlugins()
        {
            foreach (var plugin in _loadedPlugins)
            {
                plugin.OnTerminatingPlugin();
            }
            _loadedPlugins.Clear();
        }

        private IEnumerable<IPlugin> LoadPluginsFromFile(string fileName)
        {
            LoadingPlugin?.Invoke(this, fileName);
            var assembly = Assembly.LoadFrom(fileName);
            var plugins = new List<IPlugin>();
            // Internal plug-in classes count too (the text editor's TextDocumentPlugin is one).
            foreach (var type in assembly.GetTypes().Where(t => typeof(IPlugin).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
            {
                var plugin = (IPlugin)_unityContainer.Resolve(type);
                plugin.OnLoadingPlugin();
                plugin.RegisterGlobalServices(_unityContainer);
                _loadedPlugins.Add(plugin);
                plugins.Add(plugin);
            }
            return plugins;
        }
    }
}
