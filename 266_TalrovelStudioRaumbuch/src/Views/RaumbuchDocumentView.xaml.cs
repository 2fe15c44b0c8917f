/*
 * Displays a room-book document by making the document passed to EditDocument its data context,
 * and flags that document as modified when the editor's edited event is handled.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Raumbuch.DocumentHandling;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.Raumbuch.Views
{
    /// <summary>
    /// Interaction logic for RaumbuchDocumentView.xaml
    /// </summary>
    [DocumentDefaultPerspective("RaumbuchPerspective")]
    public partial class RaumbuchDocumentView : DocumentView
    {
        public RaumbuchDocumentView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the base handling first; a document that is not a RaumbuchDocument makes the cast
        /// throw.
        /// </summary>
        public override void EditDocument(DocumentBase doc)
        {
            base.EditDocument(doc);

            var raumbuchDocument = (RaumbuchDocument)doc;
            DataContext = raumbuchDocument;
        }

        private RaumbuchDocument ViewModel
        {
            get { return (RaumbuchDocument)DataContext; }
        }

        private void RaumbuchEditorCtrl_RaumbuchEdited(object sender, Talrovel.Raumbuch.UI.RaumbuchEditedArgs args)
        {
            // The data context stays null until EditDocument has run.
            if(ViewModel != null)
            {
                ViewModel.Modified = true;
            }
        }
    }
}
