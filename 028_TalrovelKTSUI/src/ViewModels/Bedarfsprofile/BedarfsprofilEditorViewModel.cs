/*
 * Base view model for demand-profile editor dialogs: it holds one BedarfsprofilViewModel and
 * raises PropertyChanged only when a different value is assigned.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Bedarfsprofile
{
    internal class BedarfsprofilEditorViewModel : TalrovelDialogViewModel
    {
        private BedarfsprofilViewModel _bedarfsprofilViewModelViewModel;

        public BedarfsprofilViewModel BedarfsprofilViewModel
        {
            get => _bedarfsprofilViewModelViewModel;
            set
            {
                if (_bedarfsprofilViewModelViewModel == value)
                    return;
                _bedarfsprofilViewModelViewModel = value;
                OnPropertyChanged(nameof(BedarfsprofilViewModel));
            }
        }
    }
}
