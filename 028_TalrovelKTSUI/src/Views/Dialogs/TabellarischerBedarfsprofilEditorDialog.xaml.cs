/*
 * Dialog that edits a profile of additional draw-offs entered row by row.
 */
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    internal partial class TabellarischerBedarfsprofilEditorDialog : TalrovelDialog
    {
        public TabellarischerBedarfsprofilEditorDialog()
        {
            InitializeComponent();
            // Unlike the profile editors that take a view model, this dialog builds its own, which
            // stays empty until Edit is called.
            DataContext = new TabellarischerBedarfsprofilEditorViewModel();
        }

        /// <summary>
        /// Wraps the given profile in a fresh BedarfsprofilViewModel on the dialog's view model,
        /// then returns ShowDialog's result.
        /// </summary>
        public bool? Edit(BedarfsprofilZusätzlicheEntnahmen bedarfsprofil)
        {
            ((TabellarischerBedarfsprofilEditorViewModel)DataContext).BedarfsprofilViewModel = new BedarfsprofilViewModel(bedarfsprofil);
            return ShowDialog();
        }
    }
}
