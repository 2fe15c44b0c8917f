/*
 * Parts-list updater for KTS documents. Updating is allowed only while the state controller has a
 * SelectedBerechnungsErgebnis. The existence check looks on disk for the file name that
 * StücklistenPersistor derives from the document. Saving writes the document and then publishes a
 * DocumentSavingEvent.
 */
using Talrovel.Common.Partslist.Persistence;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events.Document;
using Talrovel.Studio.Partslist.Glue;
using Microsoft.Practices.Unity;
using System.IO;

namespace Talrovel.Studio.KTS.Commands
{
    internal class KtsPartsListUpdater : IPartsListUpdater
    {
        private readonly IKtsDocumentStateController _ktsDocumentStateController;
        private readonly IDocumentEventAggregator _documentEventAggregator;

        [Dependency]
        public IDocument Document { get; set; }

        public KtsPartsListUpdater(
            IKtsDocumentStateController ktsDocumentStateController,
            IDocumentEventAggregator documentEventAggregator)
        {
            _ktsDocumentStateController = ktsDocumentStateController;
            _documentEventAggregator = documentEventAggregator;
        }

        public bool CanUpdate => _ktsDocumentStateController.SelectedBerechnungsErgebnis != null;
        /// <summary>
        /// The name comes from Document.FileName with the "KTS" tag, so Document must already be
        /// injected before this property is read.
        /// </summary>
        public bool ExistsPartsListFile => File.Exists(StücklistenPersistor.BerechneStücklistenDateiName(Document.FileName, "KTS", false));

        public void Save()
        {
            Document.Save();
            // Published only after Document.Save returns, so subscribers run after the write has
            // finished.
            _documentEventAggregator.Publish(new DocumentSavingEvent());
        }
    }
}
