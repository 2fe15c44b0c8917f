/*
 * Builds a HeizlastDocument for a file name, setting FileName and the icon returned by getIcon.
 */
namespace Talrovel.Studio.HeizlastProvider
{
    using Talrovel.Interface;
    using Talrovel.Interface.DHCI;
    using Talrovel.Studio.Engine.DocumentModel;
    using Talrovel.Studio.Engine.Globals;
    using Talrovel.Studio.Heizlast.Dhci;
    using Talrovel.Studio.Heizlast.Projekt;
    using System.IO;

    /// <summary>
    /// Stellt den DokumentTypProvider für Heizlastdokumente dar.
    /// </summary>
    public class HeizlastDocumentProvider : DocumentTypeProvider
    {
        /// <summary>
        /// Erzeugt ein Dokument
        /// </summary>
        /// <param name="fileName">Legt den Dateinamen fest</param>
        /// <returns>Liefert das generierte Dokument</returns>
        public override IDocument CreateDocument(string fileName)
        {
            HeizlastDocument document;

            // Both outcomes of IsHeizlastDocument build the same kind of document, so every file
            // name yields a HeizlastDocument with that name and icon; creating the FileInfo does
            // not require the file to exist.
            if (TalrovelBase.IsHeizlastDocument(new FileInfo(fileName)))
            {
                document = new HeizlastDocument
                {
                    FileName = fileName,
                    Icon = getIcon()
                };
            }
            else
            {
                document = new HeizlastDocument
                {
                    FileName = fileName,
                    Icon = getIcon()
                };
            }
            
            return document;
        }
    }
}
