/*
 * Shows the usage-unit editor as a dialog that repository editing code can use through
 * IObservableRepositoryEditorDialog. The public constructor builds the markup first and then
 * installs the given view model as DataContext. ViewModel reads that view model back from there.
 */
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Nutzungseinheiten;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Ui.Wpf.Dialogs;



namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Nutzungseinheiten
{
    /// <summary>
    /// Interaktionslogik für NutzungseinheitenEditorDialog.xaml
    /// </summary>
    public partial class NutzungseinheitenEditorDialog : TalrovelDialog, Talrovel.Common.UiServices.ViewModels.Repository.IObservableRepositoryEditorDialog<NutzungseinheitViewModel>
    {
        /// <summary>
        /// The cast throws InvalidCastException if DataContext has been replaced by an object of
        /// another type. A null DataContext yields null.
        /// </summary>
        public IObservableRepositoryEditorViewModel<NutzungseinheitViewModel> ViewModel 
            => (NutzungseinheitenEditorViewModel)this.DataContext;

        /// <summary>
        /// Private, so every instance is created through the public constructor, which always sets
        /// DataContext.
        /// </summary>
        private NutzungseinheitenEditorDialog()
        {
            this.InitializeComponent();
        }

        public NutzungseinheitenEditorDialog(NutzungseinheitenEditorViewModel viewModel) : this()
        {
            this.DataContext = viewModel;
        }
    }
}
