/*
 * Dialog that asks the name and the reference quantity label of a new building type (the profile manager's first step).
 */
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Controls.Bedarfsprofile
{
    internal partial class GebäudeTypEditorDialog : TalrovelDialog
    {
        public GebäudeTypEditorDialog(GebäudeTypEditorDialogViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
