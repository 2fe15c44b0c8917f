/*
 * Code-behind for a dialog built on TalrovelDialog; its content and bindings come from its XAML
 * markup.
 */
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaction logic for AbflussbeiwertEditorDialog.xaml
    /// </summary>
    public partial class AbflussbeiwertEditorDialog :  TalrovelDialog
    {
        public AbflussbeiwertEditorDialog()
        {
            InitializeComponent();
        }
    }
}
