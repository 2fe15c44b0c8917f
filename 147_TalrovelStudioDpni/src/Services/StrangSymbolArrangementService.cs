/*
 * Places riser symbols for one trade by chaining three steps in a fixed order. It reads the CAD
 * layer ids of the trade's pipe layers, then builds line and floor info objects from the drawing
 * and the project's building data. From these it finds where pipes cross floors, and finally
 * inserts the symbols with the flow direction taken from the calculated sections. The insertion
 * step's progress events go to the caller's indicator.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.Dpni.Services
{
    /// <summary>
    /// Places the riser symbols of a trade where its vertical pipes cross the floors of the building,
    /// with the flow direction of the calculated sections.
    /// </summary>
    public class StrangSymbolArrangementService
    {
        private readonly ICadDocument _cadDocument;
        private readonly IProjectDataStore _projectDataStore;

        public StrangSymbolArrangementService(ICadDocument cadDocument, IProjectDataStore projectDataStore)
        {
            _cadDocument = cadDocument;
            _projectDataStore = projectDataStore;
        }

        public IEnumerable<string> Execute(GewerkId gewerkId, IEnumerable<Teilstrecke> teilstrecken, IDpniProgressIndicator progressIndicator)
        {
            var drawing = _cadDocument.Drawing;
            // The array is built once and passed to both the info builder and the insertion step,
            // so both work on the same set of pipe layers.
            var pipeLayers = LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId, false)
                                          .Where(l => l.IsPipeLayer).Select(l => l.CadLayerID).ToArray();

            var (lineInfos, floorInfos) = new StrangSymbolInfoObjectBuilder().BuildInfoObjects(drawing, _projectDataStore.GetOrCreateItem<BuildingData>(), pipeLayers);
            var floorCrossingInfos = new StrangSymbolPreArramgementService().GetFloorCrossingInfos(lineInfos, floorInfos);

            var einfügeService = new StrangSymbolEinfügeService();
            einfügeService.Progress += progressIndicator.ProgressEventHandler;
            // ToArray enumerates the insertion result right here, so any lazily yielded work
            // finishes inside Execute rather than whenever the caller iterates the returned
            // strings.
            return einfügeService.InsertStrangSymboleMitFließrichtung(drawing, ComponentRepository.DefaultInstance, pipeLayers, floorCrossingInfos, teilstrecken).ToArray();
        }
    }
}
