using System.ComponentModel;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.KTS.DokumentHandling {
    public class KtsDocument : Document {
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
