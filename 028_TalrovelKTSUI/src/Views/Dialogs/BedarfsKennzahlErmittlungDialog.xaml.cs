/*
 * Dialog that determines a building's demand index after DIN 4708 from its flats and their taps.
 */
using Talrovel.KTS.UI.ViewModels.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    internal partial class BedarfsKennzahlErmittlungDialog : TalrovelDialog
    {
        public BedarfsKennzahlErmittlungDialog(BedarfsKennzahlErmittlungViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        public BedarfsKennzahlErmittlungViewModel ViewModel => (BedarfsKennzahlErmittlungViewModel)DataContext;
    }
}
