/*
 * Replaces bends in objects the user selects, for the trade given at construction. The selection
 * is narrowed to objects on that trade's CAD layers, mapped by handle to entities and passed to
 * BogenErsetzungsService. For TW and HZ the service replaces bends, and for AW it replaces
 * chamfers.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using System.Linq;
using System;
using System.Collections.Generic;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;

public class ReplaceBendsFunction : DrawingFunction
{
    private readonly GewerkId _gewerkId;

    public ReplaceBendsFunction(ICadEditor cadEditor, GewerkId gewerkId) : base(cadEditor)
    {
        _gewerkId = gewerkId;
    }

    public override DrawingFunctionReturnValue ExecuteInternal()
    {
        BogenErsetzungsService oService = new BogenErsetzungsService(this.Drawing);
        var selectedGraphicObjects = CadEditor.UserActions.StartMultipleSelection("Bitte selektieren Sie Objekte.");
        // The layer ids come from the trade-specific logical layers, and objects on any other
        // layer are dropped before the entity lookup.
        var validLayerForGewerk = GetZuErfassendeLayerAktivesGewerk(_gewerkId).ToArray();
        var selectedCadEntities = selectedGraphicObjects.GetGraphicObjects()
            .Where(o => validLayerForGewerk.Contains(o.LayerID))
            .Select(graphicObject => graphicObject.Handle.ToString());
        var cadEntitys = Drawing.GetEntityRepository().GetEntitiesFromHandles(selectedCadEntities).ToArray();

        // For trades other than TW, HZ and AW nothing is replaced, yet the function still returns
        // Success, just as it does for an empty selection.
        if (_gewerkId == GewerkId.TW || _gewerkId == GewerkId.HZ)
        {
           oService.ErsetzeBögen(cadEntitys as IEnumerable<CadEntity>);
        }
        else if (_gewerkId == GewerkId.AW)
        {
            oService.ErsetzeFasen(cadEntitys as IEnumerable<CadEntity>);
        }
        return DrawingFunctionReturnValue.Success;
    }

    private IEnumerable<string> GetZuErfassendeLayerAktivesGewerk(GewerkId gewerkId) => LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId).Select(l => l.CadLayerID).ToArray();
}
