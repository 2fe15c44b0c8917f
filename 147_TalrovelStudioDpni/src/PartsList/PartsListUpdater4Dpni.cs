using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events.Document;
using Talrovel.Studio.Partslist.Glue;

namespace Talrovel.Studio.Dpni.PartsList
{
    /// <summary>
    /// Minimal implementation which saves the document and publishes a saving event when the parts list is updated
    /// </summary>
    internal class PartsListUpdater4Dpni : IPartsListUpdater
    {
        private readonly IDocument _document;
        private readonly IDocumentEventAggregator _documentEventAggregator;

        public PartsListUpdater4Dpni(IDocument document, IDocumentEventAggregator documentEventAggregator)
        {
            _document = document;
            _documentEventAggregator = documentEventAggregator;
        }

        /// <summary>
        /// Both properties are always true. This updater never blocks an update and treats the
        /// parts-list file as present, so saving is the only work it does.
        /// </summary>
        public bool CanUpdate => true;

        public bool ExistsPartsListFile => true;

        public void Save()
        {
            // The document is saved first. The saving event is published only after Save returns,
            // and not at all if Save throws.
            _document.Save();
            _documentEventAggregator.Publish(new DocumentSavingEvent());
        }
    }
}
