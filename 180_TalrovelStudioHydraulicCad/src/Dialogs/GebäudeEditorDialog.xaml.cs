/*
 * Code-behind for the building-editor dialog: it loads its XAML layout, and the optional
 * constructor sets the given view model as DataContext so the XAML bindings can read it.
 */
using System.Windows;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  /// <summary>
  /// Interaction logic for GebäudeEditorDialog.xaml
  /// </summary>
  public partial class GebäudeEditorDialog : TalrovelDialog
  {
    public GebäudeEditorDialog()
    {
      InitializeComponent();
    }

    public GebäudeEditorDialog(GebäudeEditorViewModel viewModel)
      : this()
    {
      DataContext = viewModel;
    }

    /// <summary>
    /// Gets the view model.
    /// </summary>
    public GebäudeEditorViewModel ViewModel
    {
      // A direct cast, so this throws if DataContext holds another type, and returns null if it
      // was never set.
      get { return (GebäudeEditorViewModel)DataContext; }
    }
  }
}
