/*
 * Specializes the manufacturer selection editor by giving the base class the data manager, the
 * selection store, the images\material folder under the application directory and a callback.
 * Whenever the base invokes that callback, the selection data is ignored and a
 * ManufacturerChangedEvent is published for the document active at that moment, carrying the
 * document and its file name.
 */
using System.IO;
using System.Runtime.Versioning;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Core.Manufacturer.Ui.ViewModels;
using Talrovel.Studio.Engine.Events.Document;

namespace Talrovel.Studio.Engine.DocumentModel.HerstellerAuswahl
{
  public class StudioHerstellerAuswahlEditorViewModel : HerstellerAuswahlEditorViewModel
  {
    public StudioHerstellerAuswahlEditorViewModel(IHerstellerAuswahlDatenCollection herstellerAuswahlDatenCollection, IApplicationFolders applicationFolders,
    IHerstellerDatenManager herstellerDatenManager,  IDocumentEventAggregator documentEventAggregator, IActiveDocumentService activeDocumentInfo) :
      base(herstellerDatenManager, herstellerAuswahlDatenCollection, Path.Combine(applicationFolders.ApplicationDirectory, @"images\material"), herstellerAuswahlDaten =>
      {
        documentEventAggregator.Publish(new ManufacturerChangedEvent
        {
          Sender = activeDocumentInfo.GetActiveDocument(),
          FileName = activeDocumentInfo.GetActiveDocument().FileName,
        });
      })
    {
    }

  }
}
