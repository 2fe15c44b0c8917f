/*
 * Recolors every figure the block iteration service returns, because the type filter is vdFigure
 * itself. The layer part of the generic base is turned off, so only ObjectColor is applied.
 */
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleObjekteAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdFigure>
    {
        public AlleObjekteAufFarbeLayerOptimierungsRegel(IBlockIterationsService blockIterationsService,
            IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base("Zeichenobjekte Farbe/Layer Optimierung",
            "Setzt Farbe und Layer für alle Zeichenobjekte", "Farbe und Layer Optimierung",
            240, blockIterationsService, figurenPropertyZuweisungsService)
        {
        }

        public override string LayerName => Options.ObjectLayerName;

        public override Core.CadApi.CadFormat.CadColor Color => Options.ObjectColor;

        public override bool IsColorChangeEnabled => Options.IsAlleObjekteAufFarbeRegelEnabled;

        /// <summary>
        /// Fixed at false, so this rule never reads ObjectLayerName and never calls
        /// SetFigureToLayer.
        /// </summary>
        public override bool IsLayerChangeEnabled => false;

        public override bool IsEnabled => Options.IsAlleObjekteAufFarbeRegelEnabled;
    }
}
