using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.EntityModel.Pipework.Layermodel
{
    /// <summary>
    /// The layers of each trade and the layer its components go on by default.
    /// </summary>
    public class GewerkLayerManager
    {
        public static GewerkLayerManager Instance { get; } = new GewerkLayerManager();

        private LogicalLayer _selectedLayer;

        private GewerkLayerManager()
        {
        }

        /// <summary>
        /// Raised when another layer is selected to draw on (the symbol library then offers that layer's components).
        /// </summary>
        public event EventHandler SelectedLayerChanged;

        /// <summary>
        /// The layer the user draws on; null while none is chosen.
        /// </summary>
        public LogicalLayer SelectedLayer
        {
            get => _selectedLayer;
            set
            {
                if (value == _selectedLayer)
                    return;
                _selectedLayer = value;
                SelectedLayerChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public IEnumerable<LogicalLayer> GetLayers(GewerkId gewerkId) => LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId);

        /// <summary>
        /// Whether the trade draws a pipe network: one of the trades whose layers the layer model lists as pipe network layers.
        /// </summary>
        public bool IstRohrnetzGewerk(GewerkId gewerkId) => LogicalLayers.Instance.GetRohrnetzLayers().Any(l => l.GewerkId == gewerkId);

        /// <summary>
        /// The component layer of the trade (TWOBJ, AWOBJ, HZOBJ): its only layer that is neither a pipe layer nor a
        /// labeling layer.
        /// </summary>
        public LogicalLayer GetDefaultBauteilLayer(GewerkId gewerkId)
        {
            return LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId, false)
                .Single(l => !l.IsPipeLayer && !l.TalrovelID.ToString().EndsWith("_Beschriftung"));
        }
    }
}
