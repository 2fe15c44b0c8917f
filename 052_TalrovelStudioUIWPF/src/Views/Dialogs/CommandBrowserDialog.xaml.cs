/*
 * Code-behind for a dialog where the user picks a registered command from a tree and gives it an
 * icon by dropping a file onto an editor area. The view model arrives through DataContext, and
 * every handler reads it back through ViewModel. Selecting a command node sets SelectedCommand.
 * Double-clicking sets DialogResult to true. A drop converts the first dropped file to a PNG named
 * after the command's CommandString under "CommandIcons" in the application directory, then loads
 * that PNG back as the command's ImageSource. Drags are refused while no command is selected.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.UI.WPF.ViewModels;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs;

/// <summary>
/// Interaktionslogik für CommandBrowserDialog.xaml
/// </summary>
public partial class CommandBrowserDialog : TalrovelDialog
{
    /// <summary>
    /// default Kontruktor
    /// </summary>
	public CommandBrowserDialog()
    {
        InitializeComponent();
    }
	public CommandBrowserDialog(CommandBrowserViewModel viewModel)
		: this()
	{
		DataContext = viewModel;
	}

	public CommandBrowserViewModel ViewModel
	{
		// Returns null when DataContext is null, as after the parameterless constructor alone; any
		// other DataContext type makes the cast throw.
		get { return (CommandBrowserViewModel)DataContext;}
	}

    private void TreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        ViewModel.DialogResult = true;
    }

    private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        // Only nodes of type CommandRegistrationAttribute change the selection, so selecting any
        // other node keeps the previously selected command.
        if (TreeView.SelectedItem is CommandRegistrationAttribute attribute)
        {
            ViewModel.SelectedCommand = attribute;    
        }
    }

    private void Editor_OnDragEnter(object sender, DragEventArgs e)
    {
        // Effects are cleared when the data holds no file list, when the drag starts from the
        // editor itself, or when no command is selected; otherwise the proposed effect stays as it
        // is.
        if (!e.Data.GetDataPresent(DataFormats.FileDrop) || sender == e.Source || ViewModel.SelectedCommand == null)
        {
            e.Effects = DragDropEffects.None;
        }
    }

    /// <summary>
    /// Drops file
    /// </summary>
    private void Editor_OnDrop(object sender, DragEventArgs e)
    {
        if (e.Data.GetDataPresent(DataFormats.FileDrop) && ViewModel.SelectedCommand != null)
        {
            // Only files[0] is used; the other dropped files are ignored.
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            string svgFile = System.IO.Path.Combine(
	            ServiceLocator.Resolve<IApplicationFolders>().ApplicationDirectory, "CommandIcons",
	            $"{ViewModel.SelectedCommand.CommandString}.png");
            ImageHelper.ConvertImage2Png(files[0],svgFile,96,
                System.Windows.Media.Color.FromRgb(62,155,213),
                System.Windows.Media.Color.FromRgb(192,0,134));
            var wpfImage = new System.Windows.Media.Imaging.BitmapImage();
            wpfImage.BeginInit();
            // OnLoad reads the whole file during EndInit, so the PNG is not held open.
            // IgnoreImageCache makes the load read from disk even when the same URI was loaded
            // before, so an icon that was just overwritten shows its new content.
            wpfImage.CacheOption = System.Windows.Media.Imaging.BitmapCacheOption.OnLoad;
            wpfImage.CreateOptions = System.Windows.Media.Imaging.BitmapCreateOptions.IgnoreImageCache;
            wpfImage.UriSource = new System.Uri(svgFile, System.UriKind.Absolute);
            wpfImage.EndInit();
            ViewModel.SelectedCommand.ImageSource = wpfImage;
        }
    }
}
