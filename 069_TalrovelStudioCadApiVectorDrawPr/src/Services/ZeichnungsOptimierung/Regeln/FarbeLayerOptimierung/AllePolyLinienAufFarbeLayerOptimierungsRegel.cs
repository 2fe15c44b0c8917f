/*
 * Applies the polyline color and polyline layer options to every vdPolyline found by the block
 * iteration service. Filtering and assignment come from the generic base, and each of the two
 * switches gates only its own change.
 */
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AllePolyLinienAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdPolyline>
    {
        public AllePolyLinienAufFarbeLayerOptimierungsRegel(IBlockIterationsService blockIterationsService,
            IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base("Polylinien Farbe/Layer Optimierung",
            "Setzt Farbe und Layer für alle Polylinien", "Farbe und Layer Optimierung",
            280, blockIterationsService, figurenPropertyZuweisungsService)
        {
        }

        public override string LayerName => Options.PolyLineLayerName;

        public override Core.CadApi.CadFormat.CadColor Color => Options.PolyLineColor;

        public override bool IsColorChangeEnabled => Options.IsAllePolyLinienAufFarbeEnabled;

        public override bool IsLayerChangeEnabled => Options.IsAllePolyLinienAufLayerEnabled;

        /// <summary>
        /// Enabled when at least one switch is set; with both off, the rule does nothing.
        /// </summary>
        public override bool IsEnabled => IsColorChangeEnabled || IsLayerChangeEnabled;
    }
}
