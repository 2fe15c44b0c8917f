/*
 * Information on the water quality that the heat-exchanger designs need, opened from the drinking-water
 * heater's design choice: shows the RTF text Wasserqualität.rtf from the program's folder (247 holds the
 * older form of this dialog, which takes the folder service).
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using Talrovel.KTS.UI.ViewModels.Dialogs;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    public partial class WasserqualitätDialog
    {
        public WasserqualitätDialog(WasserqualitätViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            var textRange = new TextRange(_rtbWasserQualität.Document.ContentStart, _rtbWasserQualität.Document.ContentEnd);
            using (var stream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Wasserqualität.rtf"), FileMode.Open, FileAccess.Read))
            {
                textRange.Load(stream, DataFormats.Rtf);
            }
        }
    }
}
