/*
 * Adds a file to the project folder whose directory holds it. The file must lie under the project
 * path. Folders are then searched depth first from the root, and the first one whose directory
 * lists the file directly wins. An entry that is already present, compared case-insensitively,
 * counts as success.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.Engine.Extensions
{
    public static class ProjectExtensions
    {
        public static bool TryAddExistingFile(this Project activeProject, string fileName)
        {
            if (activeProject == null)
                return false;

            var projectFolder = TryGetProjectFolderOfFile(activeProject, fileName);
            if (projectFolder == null)
                return false;

            if (projectFolder.Documents.Any(d => String.Compare(d.FileName, fileName, StringComparison.CurrentCultureIgnoreCase) == 0))
                return true;

            // The newly added document is notified first, then its project, in that order.
            var document = projectFolder.Documents.AddExisting(fileName);
            document.OnAddedToProject();
            document.Project.OnDocumentAdded(document);
            return true;
        }

        private static DocumentFolder TryGetProjectFolderOfFile(Project activeProject, string fileName)
        {
            if (!fileName.StartsWith(activeProject.ProjectPath, StringComparison.CurrentCultureIgnoreCase))
                return null;

            return TryGetProjectFolderOfFile(activeProject.ProjectFolder, fileName);
        }

        private static DocumentFolder TryGetProjectFolderOfFile(DocumentFolder folder, string fileName)
        {
            if (DocumentFolderDirectoryContainsFile(folder, fileName))
                return folder;

            foreach (var subfolder in folder.DocumentFolders)
            {
                var projectFolder = TryGetProjectFolderOfFile(subfolder, fileName);
                if (projectFolder != null)
                    return projectFolder;
            }

            return null;
        }

        private static bool DocumentFolderDirectoryContainsFile(DocumentFolder folder, string fileName)
        {
            // GetFiles builds its results from folder.FileName, so fileName must be written the
            // same way: with folder C:\P\Src, the file C:\P\Src\a.txt matches but C:\P\.\Src\a.txt
            // does not.
            var filesInDirectory = Directory.GetFiles(folder.FileName, "*.*", SearchOption.TopDirectoryOnly);
            if (filesInDirectory.Any(f => String.Compare(f, fileName, StringComparison.CurrentCultureIgnoreCase) == 0))
                return true;
            
            return false;
        }
    }
}
