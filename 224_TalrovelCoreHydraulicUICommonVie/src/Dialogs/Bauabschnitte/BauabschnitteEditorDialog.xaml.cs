/*
 * Code-behind for a dialog that edits Bauabschnitt entries. The parameterless constructor only
 * loads the XAML, while the second one also binds the given view model as DataContext.
 */
using Talrovel.Common.UiServices.ViewModels.Repository;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Bauabschnitte;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Bauabschnitte
{
    /// <summary>
    /// Interaktionslogik für BauabschnitteEditorDialog.xaml
    /// </summary>
    public partial class BauabschnitteEditorDialog : TalrovelDialog, IObservableRepositoryEditorDialog<Bauabschnitt>
    {
        public BauabschnitteEditorDialog()
        {
            InitializeComponent();
        }

        public BauabschnitteEditorDialog(BauabschnitteEditorViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        /// <summary>
        /// Casts DataContext on every read, so it throws InvalidCastException if another type is
        /// assigned and yields null while DataContext is null.
        /// </summary>
        public IObservableRepositoryEditorViewModel<Bauabschnitt> ViewModel => (BauabschnitteEditorViewModel) DataContext;
    }
}
