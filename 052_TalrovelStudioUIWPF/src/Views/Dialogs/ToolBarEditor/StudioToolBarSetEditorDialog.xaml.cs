/*
 * A toolbar set editor window that only collapses when closed, so the same instance can be shown
 * again.
 */
using System.ComponentModel;
using System.Windows;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs.ToolBarEditor
{
  public partial class StudioToolBarSetEditorDialog : IToolBarSetEditorDialog
  {
    public StudioToolBarSetEditorDialog()
    {
      InitializeComponent();

      var viewModel = new TalrovelDialogViewModel();
      DataContext = viewModel;
      viewModel.CloseAction = () =>
      {
        Visibility = Visibility.Collapsed;
      };
    }

    /// <summary>
    /// Cancelling the close and collapsing the window keeps it usable for the next call to Show.
    /// </summary>
    private void OnDialogClosing(object sender, CancelEventArgs e)
    {
      e.Cancel = true;
      Visibility = Visibility.Collapsed;
    }

    void IToolBarSetEditorDialog.Show()
    {
      Show();
    }
  }
}
