/*
 * Code-behind for a WPF user control; its constructor only calls InitializeComponent, which loads
 * the XAML and creates the named elements.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für SystemTemperaturenOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class SystemTemperaturenOptionenEditorPanelControl : UserControl
    {
        public SystemTemperaturenOptionenEditorPanelControl()
        {
            InitializeComponent();
        }
    }
}
