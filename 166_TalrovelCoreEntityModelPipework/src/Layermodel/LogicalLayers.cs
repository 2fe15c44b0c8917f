using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;

namespace Talrovel.Core.EntityModel.Pipework.Layermodel
{
    /// <summary>
    /// The registered logical layers, read once from the layer model (Layermodel.xml, embedded in this assembly).
    /// </summary>
    public class LogicalLayers
    {
        private const string LayermodelResource = "Talrovel.Core.EntityModel.Pipework.Layermodel.Layermodel.xml";

        private static readonly Lazy<LogicalLayers> _instance = new Lazy<LogicalLayers>(() => new LogicalLayers());

        public static LogicalLayers Instance => _instance.Value;

        private LogicalLayers()
        {
            using (var stream = typeof(LogicalLayers).Assembly.GetManifestResourceStream(LayermodelResource))
            {
                var layermodel = (Studio.Hydraulic.Shared.Layermodel.Data.Layermodel)new XmlSerializer(typeof(Studio.Hydraulic.Shared.Layermodel.Data.Layermodel)).Deserialize(stream);
                RegisteredLayers = layermodel.Layers
                    .Select(l => new LogicalLayer(l.TalrovelId, l.CadLayerId, (GewerkId)Enum.Parse(typeof(GewerkId), l.Gewerk.ToString()), l.IsPipeLayer, l.FaseLength, l.Description) { CadLineType = CadLineTypes.FromLineTypeName(l.LineType.ToString()) })
                    .ToArray();
            }
        }

        public IEnumerable<LogicalLayer> RegisteredLayers { get; private set; }

        /// <summary>
        /// Takes the layers out of the registered ones for the rest of the run (layers whose licence is missing).
        /// </summary>
        public void DisableLayers(IEnumerable<TalrovelLayerId> talrovelIds)
        {
            var disabled = talrovelIds.ToArray();
            RegisteredLayers = RegisteredLayers.Where(l => !disabled.Contains(l.TalrovelID)).ToArray();
        }

        public LogicalLayer this[TalrovelLayerId talrovelId] => RegisteredLayers.Single(l => l.TalrovelID == talrovelId);

        /// <summary>
        /// The layer with this CAD layer name or Talrovel id (ignoring case); null if there is none.
        /// </summary>
        public LogicalLayer this[string layerId] => TryGetLogicalLayerByCadLayerId(layerId)
            ?? RegisteredLayers.FirstOrDefault(l => string.Equals(l.TalrovelID.ToString(), layerId, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The layer whose CAD layer has this name (ignoring case), optionally only among the layers of a trade; null if
        /// there is none.
        /// </summary>
        public LogicalLayer TryGetLogicalLayerByCadLayerId(string cadLayerId, GewerkId? gewerkId = null)
        {
            return RegisteredLayers.FirstOrDefault(l => string.Equals(l.CadLayerID, cadLayerId, StringComparison.OrdinalIgnoreCase)
                                                        && (gewerkId == null || l.GewerkId == gewerkId || l.GewerkId == GewerkId.ALL));
        }

        /// <summary>
        /// The Talrovel id of a CAD layer; null for layers the layer model does not hold.
        /// </summary>
        public static TalrovelLayerId? TryCadIdToTalrovelId(string cadLayerId) => Instance.TryGetLogicalLayerByCadLayerId(cadLayerId)?.TalrovelID;

        /// <summary>
        /// The layers of a trade; with <paramref name="includeAllGewerkLayers"/> also the layers that belong to all trades.
        /// </summary>
        public IEnumerable<LogicalLayer> GetGewerkSpecificLayers(GewerkId gewerkId, bool includeAllGewerkLayers = true)
        {
            return RegisteredLayers.Where(l => l.GewerkId == gewerkId || includeAllGewerkLayers && l.GewerkId == GewerkId.ALL);
        }

        /// <summary>
        /// The layers of the pipe network trades (drinking water, waste water, heating), or of one of them.
        /// </summary>
        public IEnumerable<LogicalLayer> GetRohrnetzLayers(GewerkId? gewerkId = null)
        {
            var rohrnetzGewerke = gewerkId.HasValue ? new[] { gewerkId.Value } : new[] { GewerkId.TW, GewerkId.AW, GewerkId.HZ };
            return RegisteredLayers.Where(l => rohrnetzGewerke.Contains(l.GewerkId));
        }
    }
}
