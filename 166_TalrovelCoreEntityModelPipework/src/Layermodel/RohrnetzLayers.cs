/*
 * Gives the pipework code short names for five of the registered layers, each looked up anew in
 * the shared registry on every read.
 */
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;

namespace Talrovel.Core.EntityModel.Pipework.Layermodel
{
    /// <summary>
    /// The logical layers the pipework code names directly.
    /// </summary>
    public static class RohrnetzLayers
    {
        /// <summary>
        /// The id indexer uses Single, so a getter throws InvalidOperationException once its layer
        /// has been taken out by DisableLayers.
        /// </summary>
        public static LogicalLayer DENDOBJ => LogicalLayers.Instance[TalrovelLayerId.DENDOBJ];

        public static LogicalLayer GS => LogicalLayers.Instance[TalrovelLayerId.GS];

        public static LogicalLayer HZOBJ => LogicalLayers.Instance[TalrovelLayerId.HZOBJ];

        public static LogicalLayer HZ_VL => LogicalLayers.Instance[TalrovelLayerId.VL];

        public static LogicalLayer HZ_KVL => LogicalLayers.Instance[TalrovelLayerId.KVL];
    }
}
