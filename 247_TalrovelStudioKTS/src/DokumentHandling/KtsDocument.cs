using System.ComponentModel;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.KTS.DokumentHandling {
    public class KtsDocument : Document {
        public static readonly string[] KtsDocumentFileExtensions = { ".kts" };

        /// <summary>
        /// The engine creates documents with their file name (DocumentTypeProvider.CreateDocument); a new document starts
        /// with default data, a loaded one gets the file's from the import filter.
        /// </summary>
        public KtsDocument(string fileName) : base(fileName) {
            Data = new KtsDocumentData();
        }

        /// <summary>
        /// Referenz auf das spezielle KTS Dokument.
        /// </summary>
        public KtsDocumentData Data { get; set; }

        /// <summary>
        /// Wird bei Änderung des Properties Status des KTSDocumnentHelper aufgerufen,
        /// Wenn der Status auf der Helper Objektseite geändert werden soll.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="a"></param>
        private void ktsDocumentHelper_PropertyChanged(object s, PropertyChangedEventArgs a) {
        }
    }
}
