/*
 * Gives every vdDimension found by the block iteration service the dimension color and/or
 * dimension layer from the shared options. The generic base does the filtering and the assignment;
 * this class only picks which option values and switches apply.
 */
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleBemaßungenAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdDimension>
    {
        public AlleBemaßungenAufFarbeLayerOptimierungsRegel(IBlockIterationsService blockIterationsService,
            IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base("Bemaßungs Farbe/Layer Optimierung",
            "Setzt Farbe und Layer für alle Bemaßungen", "Farbe und Layer Optimierung",
            310, blockIterationsService, figurenPropertyZuweisungsService)
        {
        }

        public override string LayerName => Options.DimensionLayerName;

        public override Core.CadApi.CadFormat.CadColor Color => Options.DimensionColor;

        public override bool IsColorChangeEnabled => Options.IsAlleBemaßungenAufFarbeEnabled;

        public override bool IsLayerChangeEnabled => Options.IsAlleBemaßungenAufLayerEnabled;

        /// <summary>
        /// On when either the color or the layer switch is set; each switch still gates only its
        /// own change.
        /// </summary>
        public override bool IsEnabled => IsColorChangeEnabled || IsLayerChangeEnabled;
        
    }
}
