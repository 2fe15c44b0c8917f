/*
 * Hosts one document in a docking view and keeps the view in step with that document's lifecycle.
 * EditDocument opens the document, binds it, subscribes to its events and shows the view. After
 * that, document events drive the view: a modified-state change or a save rebuilds the header,
 * activation activates the view, and a close or delete unsubscribes and closes it. A static list
 * shared by all instances records activation order, and closing a view hands activation to the
 * most recently activated other view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.UI.WPF.Views.Container;
using Telerik.Windows.Controls;

using Talrovel.Common.UiServices;

namespace Talrovel.Studio.UI.WPF.Views
{
    public class DocumentView : BaseView, IDocumentEditor
    {
        /// <summary>
        /// Shared by every DocumentView and ordered by activation, with the most recent last.
        /// OnViewActivated removes a view before re-adding it, so each view appears at most once.
        /// </summary>
        private static readonly List<DocumentView> DocumentViewActivationSequence = new List<DocumentView>();

        #region Properties
        private IDocument _document;
        public IDocument Document
        {
            get { return _document; }
            // The name and header are rebuilt only when the reference changes, so assigning the
            // same document again does nothing.
            private set
            {
                if (value != _document)
                {
                    _document = value;
                    CreateViewName();
                    CreateHeader();
                }
            }
        }
        #endregion

        #region Constructor
        public DocumentView() : base(ViewDockingLocation.None, true)
        {
            _viewContainerFactory = new TelerikPaneContainerFactory();
        }
        #endregion

        #region Public Methods
        public virtual void EditDocument(DocumentBase doc)
        {
            doc.Open();

            // Assigning the document already builds the view name and header. The header is built
            // again below after the image is set.
            Document = doc;

            RegisterDocumentEventHandlers(doc);

            Image = Document.DocumentTypeProvider.Image;

            CreateHeader();

            Show();
        }

        private void RegisterDocumentEventHandlers(DocumentBase doc)
        {
            doc.Saving += doc_Saving;
            doc.ModifiedChanged += doc_ModifiedChanged;
            doc.Activated += doc_Activated;
            doc.Closed += doc_Closed;
            doc.Deleted += doc_Deleted;
        }

        private void UnRegisterDocumentEventHandlers(DocumentBase doc)
        {
            doc.Saving -= doc_Saving;
            doc.ModifiedChanged -= doc_ModifiedChanged;
            doc.Activated -= doc_Activated;
            doc.Closed -= doc_Closed;
            doc.Deleted -= doc_Deleted;
        }

        protected virtual void CreateHeader()
        {
            // The header needs Document to be set and to be a DocumentBase. For example, a
            // modified "my_file" becomes "my_file*" and then "my__file*". The underscore is
            // doubled because WPF otherwise treats it as an access-key marker.
            string headerText = ((DocumentBase)_document).FileNameWithoutExtension;

            if (Document.Modified)
            {
                headerText += "*";
            }

            string escapedHeaderText = headerText.Replace("_", "__");

            Header = escapedHeaderText;
        }

        protected void CreateViewName()
        {
            var regex = new System.Text.RegularExpressions.Regex(@"[^a-zA-Z0-9]");

            // Every character outside ASCII letters and digits becomes an underscore. For example,
            // "a b.txt" gives "a_b_txt", so the view name is "DocumentView_a_b_txt"; a derived
            // type uses its own type name instead.
            var cleanName = regex.Replace(Document.FileName, "_");

            ViewName = string.Format("{0}_{1}", GetType().Name, cleanName);
        }

        #endregion

        #region Document Event Handlers

        private void doc_Activated(object sender, DocumentEventArgs e)
        {
           Activate();
        }

        private void doc_Closed(object sender, DocumentEventArgs e)
        {
            // This unsubscribes through the Document property rather than the sender, before the
            // view closes.
            UnRegisterDocumentEventHandlers((DocumentBase)Document);
            
            Close();
        }

        private void doc_Deleted(object sender, DocumentEventArgs e)
        {
            UnRegisterDocumentEventHandlers((DocumentBase)Document);

            Close();
        }
        
        private void doc_ModifiedChanged(object sender, EventArgs e)
        {
            CreateHeader();
        }

        private void doc_Saving(object sender, DocumentEventArgs e)
        {
            DocumentSaving();

            CreateHeader();
        }
        #endregion

        #region Protected Methods
        protected override void OnViewClosing(ref bool cancel)
        {
            base.OnViewClosing(ref cancel);

            if(Document != null)
            {
                // If the document declines to close, closing the view is cancelled and activation
                // stays where it is.
                if(!Document.Close(false))
                {
                    cancel = true;
                    return;
                }

                // This view is still in the sequence until OnViewClosed, so it is skipped when
                // picking the previous view.
                ActivatePreviouslyActiveDocument();
            }
        }

        private void ActivatePreviouslyActiveDocument()
        {
            // Returns null when no other view has been activated, which clears the active document view.
            var doc = DocumentViewActivationSequence.LastOrDefault(v => v != this);

            // This can be null when no other view has been activated.
            DockingManager.ActiveDocumentView = doc;
        }

        protected override void OnViewClosed()
        {
            base.OnViewClosed();

            // The docking manager's active reference is cleared only if it still points at this
            // view.
            if(DockingManager != null && DockingManager.ActiveDocumentView == this)
            {
                DockingManager.ActiveDocumentView = null;
            }

            if(DocumentViewActivationSequence.Contains(this))
            {
                DocumentViewActivationSequence.Remove(this);
            }

            DestroyContainer();
        }

        protected internal override void OnViewActivated()
        {
            base.OnViewActivated();

            if (Document != null)
            {
                Document.Activate();
            }

            if (Document != null)
            {
                // Removing the view and then adding it moves it to the end, so the last entry is
                // always the most recently activated view.
                if (DocumentViewActivationSequence.Contains(this))
                {
                    DocumentViewActivationSequence.Remove(this);
                }

                DocumentViewActivationSequence.Add(this);
            }
        }

        protected internal override void OnViewDeactivated()
        {
            base.OnViewDeactivated();

            // The project's active document is cleared only when it is this view's document.
            if (StudioEngine.Projects.ActiveProject != null && StudioEngine.Projects.ActiveProject.ActiveDocument == Document)
            {
                StudioEngine.Projects.ActiveProject.ActiveDocument = null;
            }
        }

        /// <summary>
        /// Overridable hook called on each save before the header is rebuilt. The default does
        /// nothing.
        /// </summary>
        protected virtual void DocumentSaving()
        {
        }
        #endregion
    }
}
