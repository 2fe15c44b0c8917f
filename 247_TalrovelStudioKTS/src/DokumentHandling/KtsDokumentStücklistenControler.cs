using Talrovel.Common.Partslist.Persistence;
using Talrovel.KTS.Exports;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events.Document;
using Talrovel.Studio.KTS.Partslist;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.KTS.DokumentHandling
{
    /// <summary>
    /// Keeps the parts list of a KTS document: each time the document is saved, the material of the selected design
    /// (station, tank and accessories) is written to the document's "KTS" parts list file, which the parts list
    /// commands read (see KtsPartsListUpdater). Without a selected design nothing is written.
    /// </summary>
    public class KtsDokumentStücklistenControler
    {
        private readonly IDocument _document;
        private readonly IKtsMaterialErmittlungsService _materialErmittlungsService;
        private readonly StücklistenGeneratorService _stücklistenGenerator;

        public KtsDokumentStücklistenControler(IDocument document, IDocumentEventAggregator documentEventAggregator,
            IKtsMaterialErmittlungsService materialErmittlungsService, IArticlesRepository articlesRepository)
        {
            _document = document;
            _materialErmittlungsService = materialErmittlungsService;
            _stücklistenGenerator = new StücklistenGeneratorService(articlesRepository);
            documentEventAggregator.Subscribe<DocumentSavingEvent>(OnDocumentSaving);
        }

        private void OnDocumentSaving(DocumentSavingEvent e)
        {
            // The main view registers the state controller when it opens the document.
            var stateController = _document.UnityContainer.Resolve<IKtsDocumentStateController>();
            var berechnungsErgebnis = stateController.SelectedBerechnungsErgebnis;
            if (berechnungsErgebnis == null)
                return;

            var stückliste = _stücklistenGenerator.CreateStückliste(_materialErmittlungsService.ErmittleMaterial(berechnungsErgebnis), _document.FileNameWithoutPath);
            StücklistenPersistor.Save(stückliste, StücklistenPersistor.BerechneStücklistenDateiName(_document.FileName, "KTS", false));
        }
    }
}
