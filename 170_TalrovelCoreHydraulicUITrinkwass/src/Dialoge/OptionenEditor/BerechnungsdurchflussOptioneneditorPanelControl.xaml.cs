/*
 * WPF UserControl code-behind that only calls InitializeComponent in its constructor to build the
 * content declared in its XAML file, adding no members.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für BerechnungsDurchflussOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class BerechnungsDurchflussOptionenEditorPanelControl : UserControl
    {
        public BerechnungsDurchflussOptionenEditorPanelControl()
        {
            InitializeComponent();
        }
    }
}
