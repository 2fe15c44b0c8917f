using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;

namespace Talrovel.Core.EntityModel.Pipework.Layermodel
{
    /// <summary>
    /// A layer of the pipework drawing as the program knows it: its Talrovel id, the name of its CAD layer and the
    /// trade it belongs to.
    /// </summary>
    public class LogicalLayer
    {
        public LogicalLayer(TalrovelLayerId talrovelId, string cadLayerId, GewerkId gewerkId, bool isPipeLayer, double faseLength, string description)
        {
            TalrovelID = talrovelId;
            CadLayerID = cadLayerId;
            GewerkId = gewerkId;
            IsPipeLayer = isPipeLayer;
            FaseLength = faseLength;
            Description = description;
        }

        public TalrovelLayerId TalrovelID { get; }

        public string CadLayerID { get; }

        public GewerkId GewerkId { get; }

        /// <summary>
        /// Pipes are drawn on this layer.
        /// </summary>
        public bool IsPipeLayer { get; }

        /// <summary>
        /// Length of the chamfer at a pipe's connection, in drawing units.
        /// </summary>
        public double FaseLength { get; }

        public string Description { get; }

        /// <summary>
        /// Changes on this layer change the calculation model: the pipe and component layers of the pipe network trades
        /// (not their labelling layers) and the room layer.
        /// </summary>
        public bool Berechnungsrelevant => (GewerkId == GewerkId.TW || GewerkId == GewerkId.AW || GewerkId == GewerkId.HZ)
                                           && !TalrovelID.ToString().EndsWith("_Beschriftung")
                                           || TalrovelID == TalrovelLayerId.Raum;

        /// <summary>
        /// Line type of the CAD layer in the layer model (continuous unless the model names another).
        /// </summary>
        public CadLineType CadLineType { get; set; } = CadLineTypes.Continuous;

        /// <summary>
        /// Colour of the CAD layer (white, a new CAD layer's colour; the layer model names none).
        /// </summary>
        public CadColor CadColor { get; set; } = CadColors.WhiteBlack;

        /// <summary>
        /// Line weight of the CAD layer (the drawing's default; the layer model names none).
        /// </summary>
        public CadLineWeight CadLineWeight { get; set; } = CadLineWeights.DOCUMENTDEFAULT;

        public override string ToString() => Description;
    }
}
