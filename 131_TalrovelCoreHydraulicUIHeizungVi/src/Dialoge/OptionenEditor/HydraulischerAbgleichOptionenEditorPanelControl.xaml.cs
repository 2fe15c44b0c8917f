/*
 * Code-behind for a WPF user control whose constructor only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for HydraulischerAbgleichOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class HydraulischerAbgleichOptionenEditorPanelControl : UserControl
    {
        public HydraulischerAbgleichOptionenEditorPanelControl()
        {
            InitializeComponent();
        }
    }
}
