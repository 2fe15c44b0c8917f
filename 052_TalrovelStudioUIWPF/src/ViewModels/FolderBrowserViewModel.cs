/*
 * Carries the data of a folder selection dialog: InitialDirectory is the folder to start in, and
 * SelectedDirectory receives the chosen folder. Neither property raises change notifications.
 */
using Talrovel.Ui.Wpf.ViewModels;
namespace Talrovel.Studio.UI.WPF.ViewModels
{
    /// <summary>
    /// ViewModel eines Ordnerauswahldialogs.
    /// </summary>
    public class FolderBrowserViewModel : TalrovelDialogViewModel
    {
        public string InitialDirectory { get; set; }

        /// <summary>
        /// Gibt den Ordner an, der durch den Dialog gewählt wurde.
        /// </summary>
        public string SelectedDirectory { get; set; }
    }
}
