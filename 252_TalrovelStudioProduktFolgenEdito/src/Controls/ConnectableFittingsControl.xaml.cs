/*
 * Code-behind for a WPF user control whose constructor only loads the markup defined in the
 * matching XAML file.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.ProduktFolgenEditor.Controls
{
    /// <summary>
    /// Interaktionslogik für ConnectableFittingsControl.xaml
    /// </summary>
    public partial class ConnectableFittingsControl : UserControl
    {
        public ConnectableFittingsControl()
        {
            InitializeComponent();
        }
    }
}
