/*
 * Shortcut-editor dialog whose DataContext is a plain TalrovelDialogViewModel created in the
 * constructor.
 */
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs.ToolBarEditor;

/// <summary>
/// Interaction logic for StudioShortCutEditorDialog.xaml
/// </summary>
public partial class StudioShortCutEditorDialog : TalrovelDialog
{
	public StudioShortCutEditorDialog()
	{
		InitializeComponent();
		DataContext = new TalrovelDialogViewModel();
	}
}
