using System.Collections.Generic;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.Dpni.Services
{
    /// <summary>
    /// Draws the pipe diameters of the dimensioned sections at the trade's riser symbols, after the
    /// document's CAD configuration.
    /// </summary>
    public class PipeDiameterSymbolArrangementService
    {
        private readonly ICadDocument _cadDocument;
        private readonly PipeDiameterSymbolEinfügeService _einfügeService;
        private readonly IProjectDataStore _projectDataStore;

        public PipeDiameterSymbolArrangementService(ICadDocument cadDocument, PipeDiameterSymbolEinfügeService einfügeService, IProjectDataStore projectDataStore)
        {
            _cadDocument = cadDocument;
            _einfügeService = einfügeService;
            _projectDataStore = projectDataStore;
        }

        public void InsertPipeDiameterSymbols(GewerkId gewerkId, IEnumerable<Teilstrecke> teilstrecken)
        {
            _einfügeService.InsertPipeDiameterSymbols(_cadDocument.Drawing, gewerkId, _projectDataStore.GetOrCreateItem<CadConfiguration>(), teilstrecken);
        }
    }
}
