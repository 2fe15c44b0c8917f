/*
 * Colour-editor window whose close command shuts every open RadWindow.
 */
using System;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  public partial class EditColorsWindow : RadWindow
  {
    public ICommand CloseCommand { get; set; }

    public EditColorsWindow()
    {
      this.InitializeComponent();
      this.CloseCommand = (ICommand) new DelegateCommand(new Action(this.CloseEditColorsDialog));
    }

    /// <summary>
    /// RadWindowManager closes all windows it tracks, not just this one.
    /// </summary>
    private void CloseEditColorsDialog() => RadWindowManager.Current.CloseAllWindows();
  }
}
