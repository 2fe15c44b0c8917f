/*
 * Command browser window that is hidden rather than closed, so one instance and its SelectedItem
 * can be reused. The view model's close action and the window's Closing event both only collapse
 * the window.
 */
using System.ComponentModel;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs.ToolBarEditor;

/// <summary>
/// Interaction logic for StudioCommandBrowserWindow.xaml
/// </summary>
public partial class StudioCommandBrowserWindow : TalrovelDialog, ICommandBrowserWindow
{
	public ToolBarControl SelectedItem => CommandBrowserControl.SelectedItem;

	public StudioCommandBrowserWindow()
	{
		InitializeComponent();
		TalrovelDialogViewModel viewModel = new TalrovelDialogViewModel();
		DataContext = viewModel;
		// Closing through the view model only hides the window.
		viewModel.CloseAction = delegate
		{
			Visibility = System.Windows.Visibility.Collapsed;
		};
	}

	private void OnWindowClosing(object sender, CancelEventArgs e)
	{
		// Cancelling the close keeps the window object alive, and collapsing it makes it disappear
		// the same way the close action does.
		e.Cancel = true;
		Visibility = System.Windows.Visibility.Collapsed;
	}
}
