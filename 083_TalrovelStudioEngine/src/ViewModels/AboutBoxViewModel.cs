/*
 * Builds the data for an about dialog: a header from the application info, the support info as
 * given, and one PluginInfo per loaded plugin. Each PluginInfo combines the plugin's own name,
 * description and image with facts read from the assembly that defines the plugin's type. The
 * constructor receives all three sources and computes the plugin list once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows.Media;

namespace Talrovel.Studio.Engine.ViewModels
{
    using Talrovel.Common.IO;

    /// <summary>
    /// AboutBoxViewModel
    /// </summary>
    public class AboutBoxViewModel : TalrovelDialogViewModel
    {
        public AboutBoxViewModel( IPluginService pluginService, SupportInfos supportInfos, IApplicationInfo applicationInfo )
        {
            ApplicationInfo = applicationInfo;

            SupportInfos = supportInfos;

            PluginInfos = CreatePluginInfos( pluginService );
        }

        public string Header
        {
            get { return String.Format( "{0} {1}\n{2}", ApplicationInfo.ProductName, ApplicationInfo.Version, ApplicationInfo.Copyright ); }
        }

        public IEnumerable<PluginInfo> PluginInfos { get; set; }

        public SupportInfos SupportInfos { get; private set; }

        public IApplicationInfo ApplicationInfo { get; private set; }

        /// <summary>
        /// The Select is deferred, so every enumeration of PluginInfos projects the plugins again
        /// and reads the assembly file's write time anew. Plugins whose types share an assembly get
        /// the same assembly data.
        /// </summary>
        private IEnumerable<PluginInfo> CreatePluginInfos( IPluginService pluginService )
        {
            return pluginService.LoadedPlugins.Select(plugin =>new PluginInfo
            {
                Name = plugin.Name,
                Description = plugin.Description,
                Image = plugin.Image,
                Assembly =  plugin.GetType().Assembly,
                AssemblyCreationDate = String.Format( "{0:g}", File.GetLastWriteTime( plugin.GetType().Assembly.Location ) ),
                Version = plugin.GetType().Assembly.GetName().Version,
            });
        }
    }

    /// <summary>
    /// A plain data holder for one row of the plugin list, filled only by CreatePluginInfos.
    /// </summary>
    public class PluginInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Assembly Assembly { get; set; }
        public Version Version { get; set; }
        public ImageSource Image { get; set; }
        public string AssemblyCreationDate { get; set; }
    }
}
