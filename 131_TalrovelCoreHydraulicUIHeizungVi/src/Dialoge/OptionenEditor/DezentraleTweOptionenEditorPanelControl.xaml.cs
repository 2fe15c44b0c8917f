/*
 * Code-behind for a WPF user control; its constructor loads the markup through
 * InitializeComponent, and the class adds no state or behaviour beyond that call.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für DezentraleTweOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class DezentraleTweOptionenEditorPanelControl : UserControl
    {
        public DezentraleTweOptionenEditorPanelControl()
        {
            InitializeComponent();
        }
    }
}
