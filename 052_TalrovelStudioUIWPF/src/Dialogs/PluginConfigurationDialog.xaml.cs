/*
 * Lets the user mark plugin assemblies to ignore. The list shows the file name of each
 * *.plugin.dll in the application directory, and entries read from ignoredPlugins.config in the
 * user config folder start out selected. On closing, the current selection overwrites that file,
 * one file name per line.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Dialogs
{
    internal partial class PluginConfigurationDialog : TalrovelWindow
    {
        private readonly string _fileName;

        public PluginConfigurationDialog()
        {
            InitializeComponent();

            Closing += PluginConfigurationDialog_Closing;

            var applicationFolders = ServiceLocator.Resolve<IApplicationFolders>();

            foreach (string file in Directory.GetFiles(applicationFolders.ApplicationDirectory, "*.plugin.dll"))
            {
                ListBox.Items.Add(Path.GetFileName(file));
            }
            _fileName = Path.Combine(applicationFolders.UserConfigDirectory, "ignoredPlugins.config");
            if (File.Exists(_fileName))
            {
                foreach (string fileenabled in File.ReadAllLines(_fileName))
                {
                    ListBox.SelectedItems.Add(fileenabled);
                }
            }
        }

        /// <summary>
        /// Runs on every close, cancel included, so the file always matches the last selection.
        /// </summary>
        private void PluginConfigurationDialog_Closing(object sender, CancelEventArgs e)
        {
            File.WriteAllLines(_fileName, ListBox.SelectedItems.OfType<string>());
        }
    }
}
