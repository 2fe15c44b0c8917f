using System.Collections.Generic;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Beschriftung.Panel.ExtensionMethods
{
    public static class GewerkLayerManagerExtensions
    {
        /// <summary>
        /// Layers of a labelling trade: LabelingTradeId (TW=1, AW=2, HZ=3) numbers its trades as GewerkId does.
        /// </summary>
        public static IEnumerable<LogicalLayer> GetLayers(this GewerkLayerManager manager, LabelingTradeId labelingTradeId)
            => manager.GetLayers((GewerkId)(int)labelingTradeId);
    }
}
