/*
 * Code-behind for a WPF user control whose constructor only calls InitializeComponent to load the
 * XAML layout; it holds no logic of its own.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für BauteileOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class BauteileOptionenEditorPanelControl : UserControl
    {
        public BauteileOptionenEditorPanelControl()
        {
            InitializeComponent();
        }
    }
}
