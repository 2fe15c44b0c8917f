/*
 * Sets the line weight of every curve figure in the document to by-layer, so each curve takes its
 * weight from its layer. The figures come from the block iteration service's GetAllFigures, which,
 * unlike the unlocked-layers variant used by other rules, does not filter by layer lock state.
 */
using System.Linq;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    internal class AlleLinienStärkenAufVonLayerOptimierungsRegel : TexteLinienOptimierungsRegel
    {
        private readonly IBlockIterationsService _blockIterationsService;
        
        public AlleLinienStärkenAufVonLayerOptimierungsRegel(IBlockIterationsService blockIterationsService) : base("Linienstärken Optimierung", "Setzt Linienstärken aller Linien auf 'VonLayer'", "Text und Linien Optimierung", 160)
        {
            _blockIterationsService = blockIterationsService;
        }

        public override bool IsEnabled => Options.IsAlleLinienStärkenAufVonLayerRegelEnabled;

        public override void Execute(vdDocument vdDocument)
		{
			var figures = _blockIterationsService.GetAllFigures(vdDocument);
			// Only vdCurve figures change; texts, inserts and other non-curve figures keep their
			// line weight.
			foreach (var vdCurve in figures.OfType<vdCurve>())
			{
				vdCurve.LineWeight = VdConstLineWeight.LW_BYLAYER;
			}
		}
	}
}
