/*
 * Editor dialog that passes a view model to its XAML through DataContext and exposes that same
 * object through the repository editor interface.
 */
using System.Windows;

using Talrovel.Common.UiServices.ViewModels.Repository;

using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten
{
  /// <summary>
  /// Interaction logic for NutzungsartenEditorDialog.xaml
  /// </summary>
  public partial class NutzungsartenEditorDialog : TalrovelDialog, IObservableRepositoryEditorDialog<NutzungsartViewModel>
  {
    #region Properties

    /// <summary>
    /// Casts DataContext on each read, so a DataContext of another type throws
    /// InvalidCastException, and an unset one yields null.
    /// </summary>
    public IObservableRepositoryEditorViewModel<NutzungsartViewModel> ViewModel => (NutzungsartenEditorDialogViewModel)this.DataContext;

    #endregion Properties

    #region Constructors

    public NutzungsartenEditorDialog()
    {
      this.InitializeComponent();
    }

    public NutzungsartenEditorDialog(NutzungsartenEditorDialogViewModel viewModel)
    : this()
    {
      // This setting is switched off before DataContext is set, so bindings first see it as false.
      // A null viewModel throws here, after this() has loaded the markup.
      viewModel.NutzungsartenEditorViewModel.IsChangeOfDefaultNutzungsartAllowed = false;
      this.DataContext = viewModel;
    }

    #endregion Constructors
  }
}
