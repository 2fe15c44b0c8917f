/*
 * Abstract base for the room-analysis objects. It shares the room layer name, a 0.001 tolerance
 * used for every point comparison, and a cyan debug format. Each subclass supplies its own erase
 * and debug-drawing behaviour.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public abstract class RbzBase
    {
        public static readonly string RbzRoomLayer =
            EntityModel.Pipework.Layermodel.LogicalLayers.Instance[TalrovelLayerId.Rbz_Room].CadLayerID;
        public static readonly Tolerance PointTolerance = new Tolerance(0.001, 0.001);
        public static CadFormat DebugVisualizeFormat = new CadFormat(Core.CadApi.CadFormat.CadColors.Cyan, Core.CadApi.CadFormat.CadLineTypes.Continuous, Core.CadApi.CadFormat.CadLineWeights.LW_35);
        public abstract void RemoveFromDrawing(IDrawing cadDocument);
        public abstract void DebugVisualize(IDrawing cadDocument);
    }
}
