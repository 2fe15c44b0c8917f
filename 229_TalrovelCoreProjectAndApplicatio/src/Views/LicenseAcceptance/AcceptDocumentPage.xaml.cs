/*
 * Code-behind for a document page that loads the page's RTF file into a rich text box when its
 * view model arrives. On every scroll change, it tells the view model whether the reader has
 * reached roughly the end of the text.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.LicenseAcceptance;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.LicenseAcceptance
{
    public partial class AcceptDocumentPage
    {
        public AcceptDocumentPage()
        {
            this.InitializeComponent();

            this.DataContextChanged += AcceptDocumentPage_DataContextChanged;
        }

        private AcceptDocumentViewModel ViewModel
        {
            get { return this.DataContext as AcceptDocumentViewModel; }
        }

        private void LicenseRichTextBox_OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            this.CheckScrollToEnd();
        }

        private void AcceptDocumentPage_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Skips contexts that are not a document view model, including null, because both
            // calls below dereference it.
            if (this.ViewModel != null)
            {
                this.SetRtfText();
                this.CheckScrollToEnd();
            }
        }

        private void CheckScrollToEnd()
        {
            double verticalOffset = this.LicenseRichTextBox.VerticalOffset;
            double viewportHeight = this.LicenseRichTextBox.ViewportHeight;
            double extentHeight = this.LicenseRichTextBox.ExtentHeight;

            // This allows a 5% tolerance. Example: offset 900 and viewport 100 against extent 1050
            // gives 1000 >= 997.5, which is true. Text shorter than the viewport counts as read at
            // once.
            this.ViewModel.ScrollToEnd = verticalOffset + viewportHeight >= extentHeight * .95;
        }

        private void SetRtfText()
        {
            TextRange textRange = new TextRange(this.LicenseRichTextBox.Document.ContentStart, this.LicenseRichTextBox.Document.ContentEnd);

            // The file name is resolved against the folder of this assembly and opened read-only.
            // A missing file makes FileStream throw.
            using (var timeStampRtfStream = new FileStream(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), this.ViewModel.DocumentFileName), FileMode.Open, FileAccess.Read))
            {
                textRange.Load(timeStampRtfStream, DataFormats.Rtf);
            }

            // Starts each freshly loaded document at its top.
            this.LicenseRichTextBox.ScrollToHome();
        }
    }
}
