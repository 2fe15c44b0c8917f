/*
 * Code-behind for the scale-selection dialog. The view model is held as DataContext and can be
 * read or replaced through ViewModel. Focusing the manual-input text box selects its radio button.
 * Binding validation errors are counted into the view model's error count.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  /// <summary>
  /// Interaction logic for ScaleSelectionDialog.xaml
  /// </summary>
  public partial class ScaleSelectionDialog : TalrovelDialog
  {
    #region Constructors

    /// <summary>
    /// Default constructor
    /// </summary>
    public ScaleSelectionDialog()
    {
      InitializeComponent();
    }

    #endregion #region constructors

    /// <summary>
    /// Configure Dialog with view model.
    /// </summary>
    public ScaleSelectionDialog(ScaleSelectionViewModel viewModel)
      : this()
    {
      DataContext = viewModel;
    }

    /// <summary>
    /// Gets the view model.
    /// </summary>
    public ScaleSelectionViewModel ViewModel
    {
      get { return (ScaleSelectionViewModel)DataContext; }
      // Replacing the view model rebinds the whole dialog, because it sets DataContext.
      set { DataContext = value; }
    }

    #region RadioButton - TextBox Entwertung

    /// <summary>
    /// Typing into the manual field selects the manual option, so the entered value and the chosen
    /// option cannot disagree.
    /// </summary>
    private void TxtManuelleEingabeGotFocus(object sender, RoutedEventArgs e)
    {
      ManuelleEingabe.IsChecked = true;
    }



    #endregion #region RadioButton - TextBox Entwertung

    #region MVVM Validation
    /// <summary>
    /// Added raises NumberOfErrors and removal lowers it, so zero means every bound field currently
    /// validates.
    /// </summary>
    private void ValidationError(object sender, System.Windows.Controls.ValidationErrorEventArgs e)
    {
      if (e.Action == System.Windows.Controls.ValidationErrorEventAction.Added)
        ViewModel.NumberOfErrors++;
      else
        ViewModel.NumberOfErrors--;
    }

    #endregion #region MVVM Validation
  }
}
