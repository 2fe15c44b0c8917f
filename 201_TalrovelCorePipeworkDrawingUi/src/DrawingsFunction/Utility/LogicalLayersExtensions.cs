using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility
{
    public static class LogicalLayersExtensions
    {
        /// <summary>
        /// Creates in the drawing each registered studio layer that it does not hold yet, with the layer model's line type;
        /// layers already there keep their format.
        /// </summary>
        public static void CreateMissingStudioLayers(this LogicalLayers logicalLayers, ILayerRepository layers)
        {
            foreach (var layer in logicalLayers.RegisteredLayers.Where(l => !layers.Exists(l.CadLayerID)).ToArray())
            {
                layers.CreateLayer(layer.CadLayerID).Format = new CadFormat(lineType: layer.CadLineType);
            }
        }

        /// <summary>
        /// Sets each registered studio layer of the drawing back to the layer model's line type, creating those that are missing.
        /// </summary>
        public static void RestoreStudioLayers(this LogicalLayers logicalLayers, ILayerRepository layers)
        {
            foreach (var layer in logicalLayers.RegisteredLayers)
            {
                layers.GetOrCreateLayer(layer.CadLayerID).Format = new CadFormat(lineType: layer.CadLineType);
            }
        }
    }
}
