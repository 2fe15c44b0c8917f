/*
 * Dialog that names and describes a profile imported from measured values, with its daily demand range (reference
 * profile) or its reference quantity (special profile).
 */
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Controls.Bedarfsprofile
{
    internal partial class GemessenesBedarfsprofilEditorDialog : TalrovelDialog
    {
        public GemessenesBedarfsprofilEditorDialog(GemessenesBedarfsprofilEditorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        public GemessenesBedarfsprofilEditorViewModel ViewModel => (GemessenesBedarfsprofilEditorViewModel)DataContext;
    }
}
