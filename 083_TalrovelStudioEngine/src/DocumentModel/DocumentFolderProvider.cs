/*
 * Provider for project folders: it has an empty default extension, supplies the folder icon and
 * tooltip, and makes sure the directory exists after the base provider has built the
 * DocumentFolder.
 */
using System.IO;
using Talrovel.Common.Graphics;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public class DocumentFolderProvider : DocumentTypeProvider
    {
        public DocumentFolderProvider()
            : base(typeof (DocumentFolder).Name, "Ordner", "", typeof (DocumentFolder))
        {
            this.LazyLoadedImage = new LazyLoadedImage(this, "DocumentModel/Images/document_folder_16.png");
            this.ToolTip = "Ein Ordner in einem Projekt.";
        }

        public override IDocument CreateDocument(string fileName)
        {
            var doc = base.CreateDocument(fileName);
            if (!Directory.Exists(fileName))
            {
                Directory.CreateDirectory(fileName);
            }
            return doc;
        }
    }
}
