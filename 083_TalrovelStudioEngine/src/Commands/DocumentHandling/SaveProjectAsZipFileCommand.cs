/*
 * Registers the ZipProject command for a Project context behind ProjectIsOpenAdapter and serves as
 * the base class of the zip-and-mail command. It derives the zip path from the project file name.
 * SaveModifiedDocuments finds the active project's documents whose modified flag is set and clears
 * that flag on each one, using ModifiedDocumentFilter as the LINQ predicate.
 */
#region Usings

using System;
using System.IO;
using System.Linq;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Services;

#endregion

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
    [CommandRegistration("ZipProject", new Type[] { typeof(Project) },
        CommandAdapterType = typeof(ProjectIsOpenAdapter)
        )]
    public class SaveProjectAsZipFileCommand : StudioCommand
    {
        #region fields

        private IProjectServices projectServices;
        private IApplicationInfo applicationInfo;
        
        #endregion

        #region constructor

        public SaveProjectAsZipFileCommand(IProjectServices projectServices, IApplicationInfo applicationInfo)
        {
            this.projectServices = projectServices;
            this.applicationInfo = applicationInfo;
        }

        private bool SetZipFileName(ref bool Cancel)
        {
            return true;
        }
        
        private bool SelectDocumentsToExport(ref bool Cancel)
        {
            return true;
        }

        // Throws InvalidOperationException before touching any document when no project is active.
        // Otherwise it returns true and leaves Cancel unchanged.
        private bool SaveModifiedDocuments(ref bool Cancel)
        {
            var project = projectServices.ActiveProject;
            if (project == null)
                throw new InvalidOperationException("no active project which could be saved.");

            // collect all modified documents and reset their modified flag
            var unsavedDocuments = project.Documents.Where(ModifiedDocumentFilter).ToList();
            // ToList materializes the filtered documents first, so the flags are cleared on a
            // fixed list rather than while the Where query is still enumerating them.
            unsavedDocuments.ForEach(doc => doc.SetModifiedFlag(false));

            return true;
        }

        #endregion

        #region public members

        public override bool GetUserInput()
        {
            return true;
        }

        public override void ExecuteNonInteractive()
        {
            
        }

        // Protected so the derived mail command can reuse it. It returns null for a null project.
        // Otherwise it swaps the extension of the project file name, so C:\Work\Demo.proj becomes
        // C:\Work\Demo with Constants.ZippedDocumentFileNameExtension, and a name with no
        // extension simply gains it.
        protected string GetZipFileName(Project project)
        {
            if (project == null)
                return null;

            return Path.ChangeExtension(project.ProjectFileName, Constants.ZippedDocumentFileNameExtension);
        }

        // Returns the value that GetModifiedFlag writes into its out argument, which lets the
        // Where call above keep only modified documents.
        private bool ModifiedDocumentFilter(DocumentBase doc)
        {
            bool isModified;
            doc.GetModifiedFlag(out isModified);

            return isModified;
        }

        #endregion
    }
}
