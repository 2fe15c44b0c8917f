/*
 * Dialog bound to a PresetsViewModel. Each PropertyChanged event on the view model closes the
 * configuration combo box's drop-down, because both branches of the conditional assign false.
 */
using Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels.Dialogs;
using Talrovel.Studio.UI.WPF.Dialogs;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Dialogs
{
    public partial class PresetsDialog
    {
        public PresetsDialog(PresetsViewModel presetsViewModel)
        {
            InitializeComponent();
            this.ViewModel = presetsViewModel;
            presetsViewModel.PropertyChanged +=
                (x, y) => { this.ConfigurationComboBox.IsDropDownOpen = this.ConfigurationComboBox.IsDropDownOpen ? false : false; };
            
        }

        public PresetsViewModel ViewModel { get; }
    }
}
