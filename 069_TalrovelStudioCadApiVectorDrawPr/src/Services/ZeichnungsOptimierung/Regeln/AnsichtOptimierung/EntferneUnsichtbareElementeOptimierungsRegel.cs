/*
 * View rule that finds every figure whose visibility is Invisible through the block iteration
 * service and removes each one through that same service.
 * IsEntferneUnsichtbareElementeRegelEnabled turns it on, and it passes priority 20 to the base.
 */
using System.Linq;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.AnsichtOptimierung
{
	internal class EntferneUnsichtbareElementeOptimierungsRegel : AnsichtOptimierungsRegel
	{
		private readonly IBlockIterationsService _blockIterationsService;

		public EntferneUnsichtbareElementeOptimierungsRegel(IBlockIterationsService blockIterationsService) : base( "Sichtbarkeitsoptimierung", "Macht alle Zeichnungselemente sichtbar", "Ansicht Optimierung", 20)
		{
			_blockIterationsService = blockIterationsService;
		}

		public override bool IsEnabled => Options.IsEntferneUnsichtbareElementeRegelEnabled;

		public override void Execute(vdDocument vdDocument)
		{
			// Where is lazy, so each figure's visibility is read when the loop reaches it, after
			// the earlier removals.
			var invisibleFigures = _blockIterationsService.GetAllFigures(vdDocument).Where(f => f.visibility == vdFigure.VisibilityEnum.Invisible);
			foreach (var f in invisibleFigures)
			{
				_blockIterationsService.RemoveFigure(f);
			}
		}
	}
}
