/*
 * Code-behind for a WPF user control; the constructor calls InitializeComponent to build the XAML
 * content, and the class contains no further state or logic.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaktionslogik für HzBauteilEigenschaftenOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class HzBauteilEigenschaftenOptionenEditorPanelControl : UserControl
    {
        public HzBauteilEigenschaftenOptionenEditorPanelControl()
        {
            InitializeComponent();
        }
    }
}
