/*
 * Code-behind for the floor-generator dialog: it loads its XAML layout, and the optional
 * constructor sets the given view model as DataContext so the XAML bindings can read it.
 */
using System.Windows;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  /// <summary>
  /// Interaction logic for EtagenGeneratorDialog.xaml
  /// </summary>
  public partial class EtagenGeneratorDialog : TalrovelDialog
  {
    public EtagenGeneratorDialog()
    {
      InitializeComponent();
    }

    public EtagenGeneratorDialog(EtagenGeneratorViewModel viewModel)
      : this()
    {
      DataContext = viewModel;
    }

    /// <summary>
    /// Gets the view model.
    /// </summary>
    public EtagenGeneratorViewModel ViewModel
    {
      // A direct cast, so this throws if DataContext holds another type, and returns null if it
      // was never set.
      get { return (EtagenGeneratorViewModel)DataContext; }
    }
  }
}
