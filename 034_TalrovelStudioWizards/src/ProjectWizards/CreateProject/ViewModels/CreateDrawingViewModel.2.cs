/*
 * Wizard page that, when the wizard completes, creates a text drawing document in the current
 * project and opens it in the editor, unless DoNotCreateDrawing is set. OnWizardCompleted fills
 * the project's textual template with a DocumentInfo built from DrawingName, makes sure the target
 * directory exists, creates and saves the document, and only then opens it. Creation and opening
 * sit in separate try blocks, so each failure is logged with its own resource message, and a
 * failed creation skips the open. The same flag also disables the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DocumentModel.Extern.Txt.DocumentProvider;
using Talrovel.Studio.Engine.DocumentModel.ProjectTemplate;
using Talrovel.Studio.Engine.Interfaces;
using Talrovel.Studio.Util.Logging;
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Util.Extensions;
using Talrovel.Util.Patterns.MVVM;
using Talrovel.Util.WPF.Wizards.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
    public class CreateDrawingViewModel : WizardPageViewModel, IDataErrorInfo
    {
        #region Properties

        public bool DoNotCreateDrawing { get; set; }

        public string DrawingName { get; set; }

        public bool FileNameExists { get; set; }

        public Visibility FileNameExistsMessageVisibility
        {
            // Collapsed rather than Hidden, so the message takes no layout space while no clash is
            // flagged.
            get { return FileNameExists ? Visibility.Visible : Visibility.Collapsed; }
        }

        public StartPageViewModel Masterpage { get; private set; }

        public TemplateItem SelectedFolder { get; set; }

        public Visibility TemplateBrowserVisibility
        {
            get { return Visibility.Collapsed; }
        }

        public IEnumerable<TemplateItem> TemplateFolders
        {
            get { return Enumerable.Empty<TemplateItem>(); }
        }  

        #endregion

        #region Overrides

        protected override string GetSummaryText()
        {
            return StudioResx.CreateDrawingPage_Text;
        }

        protected override void OnActivatePage()
        {

        }

        protected override void OnWizardCompleted()
        {
            if (DoNotCreateDrawing)
                return;

            var documentModel = CurrentProjectService.Instance.GetDocumentModelOfCurrentProject();

            var documentInfo = new ProjectDocumentTemplate.DocumentInfo(DrawingName, null);
            IDocument doc = null;

            try
            {
                var documentTemplate = CurrentProject.Instance.TheProject.CreateTextualTemplate();
                var documentContent = documentTemplate.Substitute(documentInfo);

                // GetDirectoryName can return null, for example for a root path, and then no
                // directory is created; CreateDirectory also builds any missing parent folders.
                string dir = Path.GetDirectoryName(documentInfo.FileName);

                if (dir != null)
                {
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                }

                doc = documentModel.Documents.CreateDocument<TxtDocument>(documentInfo, documentContent);
                
                // The document is saved before it is opened, so the editor gets a document that
                // already exists on disk.
                doc.Save();
            }
            catch (Exception e)
            {
                LogService.Error(StudioResx.CreateDrawing_FileCreationError_Text + " - " + e.Message);

                // Returning here skips the open step after a failed creation.
                return;
            }

            try
            {
                // A failure to open is only logged and leaves the saved file in place.
                if (doc != null)
                    DocumentEditorServiceProviderBase.GlobalInstance.EditingService.OpenDocument(doc);
            }
            catch (Exception e)
            {
                LogService.Error(string.Format("{0} - {1} ", StudioResx.CreateDrawing_ErrorDuringOpen_Text, e.Message));
            }
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        protected override bool IsPageEnabled()
        {
            // Ticking DoNotCreateDrawing disables the page, which matches the early return in
            // OnWizardCompleted.
            return !DoNotCreateDrawing;
        }

        #endregion

        #region Validation Message

        public string Error 
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get { return null; } 
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Returns true for any non-empty DrawingName; it checks neither the characters nor an
        /// existing file.
        /// </summary>
        private bool ValidFileName()
        {
            if (string.IsNullOrEmpty(DrawingName))
                return false;

            return true;
        }

        #endregion
    }
}
