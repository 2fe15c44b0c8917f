/*
 * Dialog that edits a demand profile after DIN 4708: its demand index, which a second dialog can
 * determine from the building's flats, and the time of the demand peak.
 */
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    internal partial class BedarfsprofilNach4708EditorDialog : TalrovelDialog
    {
        public BedarfsprofilNach4708EditorDialog(BedarfsprofilNachDin4708EditorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        public bool? Edit(BedarfsprofilNachDin4708Adapter bedarfsprofil)
        {
            ((BedarfsprofilNachDin4708EditorViewModel)DataContext).BedarfsprofilViewModel = new BedarfsprofilNachDin4708AdapterViewModel(bedarfsprofil);
            return ShowDialog();
        }
    }
}
