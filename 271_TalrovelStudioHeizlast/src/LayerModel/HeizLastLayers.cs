/*
 * Static shortcuts to the heating-load logical layers, each resolving its key through the
 * LogicalLayers.Instance indexer on every access. Nothing is stored, so each read reflects
 * whatever the registry holds at that moment. Every property's name matches its key string
 * exactly. This lets callers write HeizlastLayers.HL_AW instead of repeating the string literal.
 */
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Studio.Heizlast.LayerModel
{
    public class HeizlastLayers
    {
        /// <summary>
        /// Every property below follows this pattern; when renaming a key, change both the property
        /// name and the string, since the compiler checks neither against the registry. What
        /// happens for an unregistered key is up to the LogicalLayers indexer.
        /// </summary>
        public static LogicalLayer HL_AW => LogicalLayers.Instance["HL_AW"];

        public static LogicalLayer HL_IW => LogicalLayers.Instance["HL_IW"];

        public static LogicalLayer HL_WD => LogicalLayers.Instance["HL_WD"];

        public static LogicalLayer HL_AF => LogicalLayers.Instance["HL_AF"];

        public static LogicalLayer HL_IF => LogicalLayers.Instance["HL_IF"];

        public static LogicalLayer HL_DF => LogicalLayers.Instance["HL_DF"];

        public static LogicalLayer HL_AT => LogicalLayers.Instance["HL_AT"];

        public static LogicalLayer HL_IT => LogicalLayers.Instance["HL_IT"];

        public static LogicalLayer HL_DE => LogicalLayers.Instance["HL_DE"];

        public static LogicalLayer HL_DD => LogicalLayers.Instance["HL_DD"];

        public static LogicalLayer HL_BD => LogicalLayers.Instance["HL_BD"];

        public static LogicalLayer HL_BA => LogicalLayers.Instance["HL_BA"];

        public static LogicalLayer HL_FB => LogicalLayers.Instance["HL_FB"];

        public static LogicalLayer HL_AB => LogicalLayers.Instance["HL_AB"];

        public static LogicalLayer HL_DA => LogicalLayers.Instance["HL_DA"];

        public static LogicalLayer HL_GA => LogicalLayers.Instance["HL_GA"];

        public static LogicalLayer HL_GW => LogicalLayers.Instance["HL_GW"];

        public static LogicalLayer HL_RS => LogicalLayers.Instance["HL_RS"];

        public static LogicalLayer HL_RLT_ZU => LogicalLayers.Instance["HL_RLT_ZU"];

        public static LogicalLayer HL_RLT_AB => LogicalLayers.Instance["HL_RLT_AB"];

        public static LogicalLayer HL_RLT_UES => LogicalLayers.Instance["HL_RLT_UES"];

        /// <summary>
        /// The UP and DOWN variants are separate registry keys, looked up independently of
        /// HL_RLT_UES.
        /// </summary>
        public static LogicalLayer HL_RLT_UES_UP => LogicalLayers.Instance["HL_RLT_UES_UP"];

        public static LogicalLayer HL_RLT_UES_DOWN => LogicalLayers.Instance["HL_RLT_UES_DOWN"];

        public static LogicalLayer HL_WR => LogicalLayers.Instance["HL_WR"];

        public static LogicalLayer HL_PRDA => LogicalLayers.Instance["HL_PRDA"];

        public static LogicalLayer HL_PRGA => LogicalLayers.Instance["HL_PRGA"];

        /// <summary>
        /// Same lookup on each access as the other properties; none of them are cached.
        /// </summary>
        public static LogicalLayer HL_KONSTR => LogicalLayers.Instance["HL_KONSTR"];
    }
}
