using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Talrovel.Studio.Engine.PluginModel
{
    public interface IPluginService
    {
        /// <summary>
        /// Holds the plugins loaded so far.
        /// </summary>
        IEnumerable<IPlugin> LoadedPlugins { get; }

        /// <summary>
        /// Ereignis tritt auf, <see cref="LoadPluginsAsync(IEnumerable{string})"/> ein neues Plugin läd.
        /// </summary>
        event EventHandler<string> LoadingPlugin;

        /// <summary>
        /// Lädt ein neues Plugin
        /// </summary>
        /// <param name="fileName">Dateiname des Plugins</param>
        Task<IPlugin> LoadPlugin(string fileName);

        /// <summary>
        /// lädt alle Plugins aus dem Ordner heraus
        /// </summary>
        /// <param name="directory">Ordner, der Plugins enthält</param>
        /// <param name="searchPatterns">Suchmuster (Definition von Dateinamen) nach dem gesucht werden soll</param>
        /// <param name="ignoredPlugins">Liste mit Pluginnamen, die nicht geladen werden sollen. Es werden alle anderen Dateien geladen</param>
        IEnumerable<IPlugin> LoadPlugins(string directory, string[] ignoredPlugins, params string[] searchPatterns);

        /// <summary>
        /// lädt die Plugins aus dem Ordner heraus
        /// </summary>
        /// <param name="directory">Ordner, der Plugins enthält</param>
        /// <param name="ignoredPlugins">Liste mit Pluginnamen, die nicht geladen werden sollen. Es werden alle anderen Dateien geladen</param>
        /// <param name="searchPattern">Suchmuster (Definition von Dateinamen) nach dem gesucht werden soll</param>
        Task<IEnumerable<IPlugin>> LoadPluginsAsync(string directory, string[] ignoredPlugins, string searchPattern = "*.plugin.dll");

        /// <summary>
        /// lädt die Plugins aus dem Ordner heraus
        /// </summary>
        /// <param name="pluginFiles">Anzahl von Dateien, die Plugins repräsentieren</param>
        Task<IEnumerable<IPlugin>> LoadPluginsAsync(IEnumerable<string> pluginFiles);

        /// <summary>
        /// Führt alle Pluginabläufe aus, die dies erfordern
        /// </summary>
        void StartPlugins();
    }
}
