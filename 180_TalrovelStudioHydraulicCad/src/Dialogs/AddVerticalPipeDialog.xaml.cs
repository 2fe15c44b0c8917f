/*
 * Dialog for adding a vertical pipe; it derives the pipe's start and end heights from the floor
 * and Z selections held in its view model.
 */
using System.Windows;
using Talrovel.Studio.Hydraulic.Cad.ViewModels;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  public partial class AddVerticalPipeDialog : Talrovel.Ui.Wpf.Dialogs.TalrovelDialog
  {
    /// <summary>
    /// Kept private so every public construction goes through the view-model constructor.
    /// </summary>
    private AddVerticalPipeDialog() => this.InitializeComponent();

    public AddVerticalPipeDialog(AddVerticalPipeViewModel viewModel)
      : this()
    {
      this.DataContext = (object) viewModel;
    }

    public AddVerticalPipeViewModel ViewModel => (AddVerticalPipeViewModel) this.DataContext;

    public double Z1
    {
      get
      {
        if (this.ViewModel == null)
          return -2.5;
        // Height is the floor index times 3.0 plus the chosen Z value. For example, floor index 2
        // with Z value 0.5 gives 6.5.
        return this.ViewModel.FloorIndices[this.ViewModel.SelectedFloorIndex1] * 3.0 + this.ViewModel.ZValues[this.ViewModel.SelectedZIndex1];
      }
    }

    public double Z2
    {
      get
      {
        // Without a view model, fixed defaults apply: -2.5 for Z1 and 0.5 for Z2.
        if (this.ViewModel == null)
          return 0.5;
        return this.ViewModel.FloorIndices[this.ViewModel.SelectedFloorIndex2] * 3.0 + this.ViewModel.ZValues[this.ViewModel.SelectedZIndex2];
      }
    }
  }
}
