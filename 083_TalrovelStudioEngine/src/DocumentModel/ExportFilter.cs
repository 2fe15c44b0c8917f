/*
 * Base for export filters: holds an extension, a description and a version that starts at "1.0",
 * matches file names by extension and leaves the actual writing to SaveDocument.
 */
using System.IO;

namespace Talrovel.Studio.Engine.DocumentModel
{
    public abstract class ExportFilter
    {
        public string FileDescription { get; set; }

        public string FileExtension { get; set; }

        public string FileVersion { get; set; }

        protected ExportFilter(string fileExtension, string fileDescription)
        {
            FileVersion = "1.0";
            FileDescription = fileDescription;
            FileExtension = fileExtension;
        }

        public bool CanSaveDocument(string fileName)
        {
            // Ignores case, and Path.GetExtension includes the dot, so "plan.XML" matches a
            // FileExtension of ".xml" but not of "xml".
            return string.Compare(FileExtension, Path.GetExtension(fileName), true) == 0;
        }

        public abstract void SaveDocument(DocumentBase document, string fileName);

        public override string ToString()
        {
            return string.Format("{0} V{1} (*{2})", FileDescription, FileVersion, FileExtension);
        }

        /// <summary>
        /// Writes recovery files in the normal format unless a subclass overrides this.
        /// </summary>
        public virtual void SaveDocumentAsRecoveryFile(DocumentBase document, string fileName)
        {
            SaveDocument(document, fileName);
        }
    }
}
