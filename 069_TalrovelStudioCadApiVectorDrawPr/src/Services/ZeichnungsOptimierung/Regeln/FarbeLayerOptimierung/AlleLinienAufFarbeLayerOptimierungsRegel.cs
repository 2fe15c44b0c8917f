/*
 * Applies the line color and line layer options to every vdLine found by the block iteration
 * service. The generic base filters the figures by type and makes the assignments, each gated by
 * its own switch.
 */
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleLinienAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdLine>
    {
        public AlleLinienAufFarbeLayerOptimierungsRegel(IBlockIterationsService blockIterationsService,
            IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base(
            "Linien Farbe/Layer Optimierung", "Setzt Farbe und Layer für alle Linien",
            "Farbe und Layer Optimierung", 270, blockIterationsService, figurenPropertyZuweisungsService)
        {
        }

        public override string LayerName => Options.LineLayerName;

        public override Core.CadApi.CadFormat.CadColor Color => Options.LineColor;

        public override bool IsColorChangeEnabled => Options.IsAlleLinienAufFarbeEnabled;

        public override bool IsLayerChangeEnabled => Options.IsAlleLinienAufLayerEnabled;

        /// <summary>
        /// Uses the non-short-circuit | on two bools, which gives the same result as ||: the rule
        /// is enabled when either switch is true.
        /// </summary>
        public override bool IsEnabled => IsColorChangeEnabled | IsLayerChangeEnabled;
    }
}
