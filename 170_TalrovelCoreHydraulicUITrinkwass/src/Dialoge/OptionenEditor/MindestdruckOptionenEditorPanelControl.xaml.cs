/*
 * Code-behind for a WPF UserControl; its only member is a constructor that loads the matching XAML
 * markup via InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for MindestdruckOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class MindestdruckOptionenEditorPanelControl : UserControl
    {
        public MindestdruckOptionenEditorPanelControl()
        {
            InitializeComponent();
        }
    }
}
