/*
 * Abstract base for room-capture components. It gives subclasses a drawing-removal contract and
 * two shared static values: the CAD layer ID looked up for the room logical layer, and a 0.001
 * point tolerance.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public abstract class RbzBase
    {
        public static readonly string RbzRoomLayer =
            LogicalLayers.Instance[TalrovelLayerId.Raum].CadLayerID;
        public abstract void RemoveFromDrawing(IDrawing cadDocument);

        public static readonly Tolerance PointTolerance = new Tolerance(0.001, 0.001);
    }
}
