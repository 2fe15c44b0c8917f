/*
 * Recolors and moves attribute figures. Execute makes two passes over the document's figures: the
 * first keeps only vdAttribDef, the second only vdAttrib, and each set goes to the inherited
 * SetColorAndLayer. Target layer, color and the two switches come from the shared
 * FarbeLayerOptimierungsOptionen, and the rule counts as enabled when either switch is on.
 */
using System.Linq;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleAttributeAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdFigure>
    {
        /// <summary>
        /// Kept here as well because the base class holds its copy privately, and Execute needs it
        /// for its own filtering.
        /// </summary>
        private readonly IBlockIterationsService _blockIterationsService;

        public AlleAttributeAufFarbeLayerOptimierungsRegel(IBlockIterationsService blockIterationsService,
            IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base(
            "Attributdefinitionen Farbe/Layer Optimierung", "Setzt Farbe und Layer für alle Attributdefinitionen",
            "Farbe und Layer Optimierung", 260,
            blockIterationsService,figurenPropertyZuweisungsService)
        {
            _blockIterationsService = blockIterationsService;
        }

        public override string LayerName => Options.AttributeLayerName;

        public override Core.CadApi.CadFormat.CadColor Color => Options.AttributeColor;

        public override bool IsColorChangeEnabled => Options.IsAlleAttributeAufFarbeEnabled;

        public override bool IsLayerChangeEnabled => Options.IsAlleAttributeAufLayerEnabled;

        public override bool IsEnabled => IsColorChangeEnabled || IsLayerChangeEnabled;
        

        public override void Execute(vdDocument vdDocument)
        {
            var allAttribDef = _blockIterationsService.GetAllFigures(vdDocument).OfType<vdAttribDef>();
            SetColorAndLayer(vdDocument, allAttribDef);
            
           
            // GetAllFigures is called again for the second pass instead of reusing the first
            // sequence. The OfType filter is applied lazily while SetColorAndLayer walks it.
            var allAttrib = _blockIterationsService.GetAllFigures(vdDocument).OfType<vdAttrib>();
            SetColorAndLayer(vdDocument, allAttrib);
        }
    }
}
