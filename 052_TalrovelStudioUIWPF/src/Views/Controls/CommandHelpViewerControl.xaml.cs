/*
 * Hosts a browser control and maps the virtual host name localResources to the folder holding this
 * assembly, so pages can load local files.
 */
using System.IO;
using System.Windows.Controls;

namespace Talrovel.Studio.UI.WPF.Views.Controls
{
    public partial class CommandHelpViewerControl: UserControl
    {
        public CommandHelpViewerControl()
        {
            InitializeComponent();

            BrowserControl.SetVirtualHostNameToFolderMapping("localResources", Path.GetDirectoryName(GetType().Assembly.Location));
        }
    }
}
