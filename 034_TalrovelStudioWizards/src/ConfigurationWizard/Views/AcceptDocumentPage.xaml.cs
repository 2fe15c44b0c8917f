/*
 * Code-behind for the document-acceptance page. When its data context becomes an
 * AcceptDocumentViewModel, it loads that document's RTF file into the rich text box and tells the
 * view model whether the reader is near the end. The same check runs on every scroll change, so
 * ScrollToEnd follows the view as the user reads.
 */
namespace Talrovel.Studio.Wizards.ConfigurationWizard.Views
{
    using Talrovel.Studio.Wizards.ConfigurationWizard.ViewModels;
    using System.IO;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;

    public partial class AcceptDocumentPage : UserControl
    {
        #region Constructors and Destructors

        public AcceptDocumentPage()
        {
            this.InitializeComponent();

            this.DataContextChanged += this.AcceptDocumentPage_DataContextChanged;
        }

        #endregion

        #region Methods

        private AcceptDocumentViewModel ViewModel => this.DataContext as AcceptDocumentViewModel;

        private void _RtbLicence_OnScrollChanged(
            object sender,
            ScrollChangedEventArgs e)
        {
            this.CheckScrollToEnd();
        }

        private void AcceptDocumentPage_DataContextChanged(
            object sender,
            DependencyPropertyChangedEventArgs e)
        {
            if (this.ViewModel != null)
            {
                this.SetRtfText();
                // Runs after loading so the flag reflects the new document scrolled to its top.
                this.CheckScrollToEnd();
            }
        }

        private void CheckScrollToEnd()
        {
            double offset = this._RtbLicence.VerticalOffset;
            double viewportHeight = this._RtbLicence.ViewportHeight;
            double extendedHeight = this._RtbLicence.ExtentHeight;

            // Counts as the end once the bottom of the viewport reaches 95% of the content height;
            // for example extent 1000, viewport 200 and offset 750 give 950 >= 950, which is true.
            this.ViewModel.ScrollToEnd = offset + viewportHeight >= extendedHeight * 0.95;
        }

        private void SetRtfText()
        {
            string fileName = this.ViewModel.DocumentFileName;
            // The file name is taken relative to the application directory from the resolved
            // folders service.
            string filePath = Path.Combine(Engine.Resolver.ServiceLocator.Resolve<Common.Services.Contracts.Configuration.IApplicationFolders>().ApplicationDirectory, fileName);
            // A range spanning the whole document makes Load replace all existing content with the
            // RTF.
            TextRange textRange = new TextRange(this._RtbLicence.Document.ContentStart, this._RtbLicence.Document.ContentEnd);
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            textRange.Load(fileStream, DataFormats.Rtf);
            fileStream.Close();
            this._RtbLicence.ScrollToHome();
        }

        #endregion
    }
}
