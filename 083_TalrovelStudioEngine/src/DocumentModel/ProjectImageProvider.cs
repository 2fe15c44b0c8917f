/*
 * Picks a preview image for a project file. It finds the document last edited in the project and
 * asks the first document type provider registered for that file for a preview. If there is no
 * preview, it falls back to that provider's own image. An IOException yields a packaged warning
 * image, and when no document or provider is found the result is null.
 */
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.Services.Persistence;
using Talrovel.Studio.Engine.DocumentModel.Persistence;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public static class ProjectImageProvider
    {
        public static ImageSource GetProjectImage(string projectFilename)
        {
            try
            {
                var lastEditedDocument = GetLastEditedDocument(ProjectFile.CreateProjectFile("1.0", projectFilename));
                var documentTypeProviderRegistry = ServiceLocator.Resolve<DocumentTypeProviderRegistry>();
                var documentTypeProvider = lastEditedDocument != null ? documentTypeProviderRegistry.GetDocumentTypeProvidersForFile(lastEditedDocument).FirstOrDefault() : null;
                return documentTypeProvider?.TryGetPreviewImage(lastEditedDocument) ?? documentTypeProvider?.Image;
            }
            catch (IOException)
            {
                return new BitmapImage(new System.Uri("pack://application:,,,/Talrovel.Studio.StartPage.plugin;component/Images/sign_warning_harmful.png"));
            }
        }

        /// <summary>
        /// The ".user" file next to the project file holds the list of open documents, and its
        /// first entry counts as the last edited one. If the file is missing, the list is empty, or
        /// that entry is no longer in the project, the search falls back to the item tree.
        /// </summary>
        private static string GetLastEditedDocument(RootProjectItem projectFile)
        {
            var userFileName = Path.ChangeExtension(projectFile.FullFileName, ".user");

            if (File.Exists(userFileName))
            {
                var objectRepository = new ObjectRepository(projectFile.FullFileName);
                var documentInfos = objectRepository.LoadObjectUsingXmlSerialization<DocumentInfos>(userFileName);
                var lastEditedDocumentFilename = documentInfos.OpenDocuments.FirstOrDefault();
                if (lastEditedDocumentFilename != null)
                {
                    var lastEditedDocument = projectFile.GetChildItem(lastEditedDocumentFilename);

                    if (lastEditedDocument != null)
                    {
                        return lastEditedDocument.FullFileName;
                    } 
                }
            }

            return GetLastEditedDocument(projectFile.ChildItems);
        }

        /// <summary>
        /// Only the first item of each list is examined. If that item has children and descending
        /// into them finds something, that result is returned; otherwise the item's own file name
        /// is returned. Null is returned only for an empty list.
        /// </summary>
        private static string GetLastEditedDocument(System.Collections.Generic.IEnumerable<ProjectItem> childItems)
        {
            foreach (var childItem in childItems)
            {
                if (childItem.ChildItems.Any())
                {
                    var result = GetLastEditedDocument(childItem.ChildItems);
                    if (result != null)
                    {
                        return result;
                    } 
                }
                return childItem.FullFileName;
            }
            return null;
        }
    }
}
