/*
 * Recolors and moves figures that carry hatch settings. Execute replaces the generic type filter
 * with a check for IvdHatchFigure with a non-null HatchProperties, then hands the remaining
 * figures to the inherited SetColorAndLayer. Color, layer name and both switches come from the
 * Hatch entries of the shared options.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using System.Linq;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleSchraffurenAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdFigure>
    {
        /// <summary>
        /// Own copy of the service, because the base class keeps its field private and this class
        /// does its own filtering.
        /// </summary>
        private readonly IBlockIterationsService _blockIterationsService;
        private readonly IFigurenPropertyZuweisungsService _figurenPropertyZuweisungsService;

        public AlleSchraffurenAufFarbeLayerOptimierungsRegel(IBlockIterationsService blockIterationsService, IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base(
            "Schraffuren Farbe/Layer Optimierung", "Setzt Farbe und Layer für alle Schraffuren",
            "Farbe und Layer Optimierung", 290, blockIterationsService, figurenPropertyZuweisungsService)
        {
            _blockIterationsService = blockIterationsService;
            _figurenPropertyZuweisungsService = figurenPropertyZuweisungsService;
        }

        public override string LayerName => Options.HatchLayerName;

        public override Core.CadApi.CadFormat.CadColor Color => Options.HatchColor;

        public override bool IsColorChangeEnabled => Options.IsAlleSchraffurenAufFarbeEnabled;

        public override bool IsLayerChangeEnabled => Options.IsAlleSchraffurenAufLayerEnabled;

        public override bool IsEnabled => IsColorChangeEnabled || IsLayerChangeEnabled;

        public override void Execute(vdDocument vdDocument)
        {
            // Each figure is paired with its IvdHatchFigure cast so the cast runs once. Other
            // figure types, and hatch-capable figures with null HatchProperties, are dropped, and
            // the original figure is what gets passed on.
            var figures = _blockIterationsService.GetAllFigures(vdDocument).Select(figure => new {figure, hatchFigure = figure as IvdHatchFigure }).Where(vof => vof.hatchFigure != null && vof.hatchFigure.HatchProperties != null).Select(vof=>vof.figure);
            SetColorAndLayer(vdDocument, figures);
        }
    }
}
