/*
 * Holds the settings shared by the color and layer rules. For each figure group there is a target
 * color, a target layer name and separate switches for changing color and layer, plus switches for
 * the rules that act on whole layers. The constructor fills in the colors and sets every target
 * layer name to "0". It sets none of the bool switches, so they start false and every rule that
 * reads them begins disabled.
 */
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    // 086's older CadColor (Talrovel.Studio.CadApi) would hide 184's, which CadColors and the rules hand in.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;

    public class FarbeLayerOptimierungsOptionen : ZeichnungsOptimierungsRegelOptionen
    {
        public FarbeLayerOptimierungsOptionen()
        {
            // Read by the rule that recolors the layer table itself, not by any figure rule.
            LayerColor = CadColors.Blue;
            LineColor = CadColors.Brown;
            ObjectColor = CadColors.Orange;
            AttributeColor = CadColors.LightBlue;
            DimensionColor = CadColors.Cyan;
            PolyLineColor = CadColors.Grey;
            BlockColor = CadColors.Brown;
            BlockColor = CadColors.Orange;
            HatchColor = CadColors.ForestGreen;
            // Every figure group defaults to the layer named "0", so turning on a layer switch
            // without changing the name moves figures there.
            LineLayerName = "0";
            ObjectLayerName = "0";
            AttributeLayerName = "0";
            DimensionLayerName = "0";
            PolyLineLayerName = "0";
            BlockLayerName = "0";
            HatchLayerName = "0";
        }

        public CadColor AttributeColor { get; set; }

        public string AttributeLayerName { get; set; }

        public bool IsAlleAttributeAufFarbeEnabled { get; set; }

        public bool IsAlleAttributeAufLayerEnabled { get; set; }

        public CadColor DimensionColor { get; set; }

        public string DimensionLayerName { get; set; }

        public bool IsAlleBemaßungenAufFarbeEnabled { get; set; }

        public bool IsAlleBemaßungenAufLayerEnabled { get; set; }

        public CadColor BlockColor { get; set; }

        public string BlockLayerName { get; set; }

        public bool IsAlleBlöckeAufFarbeEnabled { get; set; }

        public bool IsAlleBlöckeAufLayerEnabled { get; set; }

        /// <summary>
        /// The only switch for the layer recoloring rule; there is no layer-change counterpart.
        /// </summary>
        public bool IsAlleLayerAufFarbeRegelEnabled { get; set; }

        public CadColor LayerColor { get; set; }


        public bool IsAlleLayerEntsperrenRegelEnabled { get; set; }

        public bool IsAlleLayerSichtbarRegelEnabled { get; set; }

        public CadColor LineColor { get; set; }

        public string LineLayerName { get; set; }

        public bool IsAlleLinienAufFarbeEnabled { get; set; }

        public bool IsAlleLinienAufLayerEnabled { get; set; }

        /// <summary>
        /// Drives both the color change and IsEnabled of the all-objects rule; ObjectLayerName has
        /// no matching switch.
        /// </summary>
        public bool IsAlleObjekteAufFarbeRegelEnabled { get; set; }

        public CadColor ObjectColor { get; set; }

        public string ObjectLayerName { get; set; }

        public CadColor PolyLineColor { get; set; }

        public string PolyLineLayerName { get; set; }

        public bool IsAllePolyLinienAufFarbeEnabled { get; set; }

        public bool IsAllePolyLinienAufLayerEnabled { get; set; }

        public CadColor HatchColor { get; set; }

        public string HatchLayerName { get; set; }

        public bool IsAlleSchraffurenAufFarbeEnabled { get; set; }

        public bool IsAlleSchraffurenAufLayerEnabled { get; set; }
    }
}
