/*
 * Inserts strang symbols for the given lines into one drawing layer. InsertStrangSymbole first
 * builds floor information from the building data and the drawn building. The pre-arrangement
 * service then turns the lines and floors into floor crossing infos. These go to the insert
 * service together with the default component repository, and the method returns the strings that
 * service yields.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;
using System.Collections.Generic;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

internal class StrangSymbolInserter
{
    private readonly BuildingData _buildingData;
    private readonly IDrawing _drawing;
    private readonly StrangSymbolEinfügeService _strangSymbolEinfügeService;
    private readonly StrangSymbolPreArramgementService _strangSymbolPreArrangementService;

    public StrangSymbolInserter(IDrawing drawing, BuildingData buildingData, StrangSymbolPreArramgementService strangSymbolPreArrangementService, StrangSymbolEinfügeService strangSymbolEinfügeService)
    {
        _drawing = drawing;
        _buildingData = buildingData;
        _strangSymbolPreArrangementService = strangSymbolPreArrangementService;
        _strangSymbolEinfügeService = strangSymbolEinfügeService;
    }

    public IEnumerable<string> InsertStrangSymbole(IEnumerable<LineInfo> lineInfos, string layerId)
    {
        var floorInfos = GetFloorInfos(_buildingData);
        var floorCrossingInfos = _strangSymbolPreArrangementService.GetFloorCrossingInfos(lineInfos, floorInfos);

        // The single layer id is wrapped in a one-element array because the service takes a list
        // of layers.
        return _strangSymbolEinfügeService.InsertStrangSymbole(_drawing, ComponentRepository.DefaultInstance, new[] { layerId }, floorCrossingInfos, false);
    }

    private IEnumerable<FloorInfo> GetFloorInfos(BuildingData buildingData)
    {
        // The drawn building is disposed when GetFloorInfos returns, so it exists only while the
        // floor info objects are built.
        using var drawnBuilding = new DrawnBuilding(_drawing);
        var floorInfos = StrangSymbolInfoObjectBuilder.BuildFloorInfoObjects(buildingData, drawnBuilding);

        return floorInfos;
    }
}
