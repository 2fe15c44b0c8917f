/*
 * Code-behind for a dialog derived from TalrovelDialog; its content and bindings come from its
 * XAML markup.
 */
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaction logic for GleichzeitigkeitsEditorDialog.xaml
    /// </summary>
    public partial class GleichzeitigkeitsEditorDialog : TalrovelDialog
    {
        public GleichzeitigkeitsEditorDialog()
        {
            InitializeComponent();
        }
    }
}
