/*
 * Read-only dialog that fills its RichTextBox with an RTF document read from the application
 * directory. The two-argument constructor stores the folder service, sets DataContext and only
 * then loads the text, because loading needs that service. The parameterless constructor builds
 * only the markup, so its box keeps the placeholder paragraph.
 */
using System.IO;
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.KTS.ViewModels.Dialogs;

namespace Talrovel.Studio.KTS.Views.Dialogs
{
    /// <summary>
    /// Interaction logic for WasserqualitätDialog.xaml
    /// </summary>
    public partial class WasserqualitätDialog : TalrovelDialog
    {
        /// <summary>
        /// Assigned only by the two-argument constructor and null otherwise.
        /// </summary>
        readonly IApplicationFolders _applicationFolders;
        public WasserqualitätDialog()
        {
            InitializeComponent();
        }

        public WasserqualitätDialog(WasserqualitätViewModel viewModel, IApplicationFolders applicationFolders) : this()
        {
            _applicationFolders = applicationFolders;
            DataContext = viewModel;
            LoadWasserqualitätText();

        }

        /// <summary>
        /// Gibt das ViewModel zurück.
        /// </summary>
        public WasserqualitätViewModel ViewModel => (WasserqualitätViewModel)DataContext;

        private void LoadWasserqualitätText()
        {
            // Spans the whole document, so Load replaces the placeholder instead of appending to
            // it.
            var textRange =
                new System.Windows.Documents.TextRange(_rtbWasserQualität.Document.ContentStart,
                    _rtbWasserQualität.Document.ContentEnd);
            var fStream =
                new FileStream(
                    Path.Combine(_applicationFolders.ApplicationDirectory, "Wasserqualität.rtf"),
                    FileMode.Open, FileAccess.Read);
            textRange.Load(fStream, DataFormats.Rtf);
            fStream.Close();
        }
    }
}
