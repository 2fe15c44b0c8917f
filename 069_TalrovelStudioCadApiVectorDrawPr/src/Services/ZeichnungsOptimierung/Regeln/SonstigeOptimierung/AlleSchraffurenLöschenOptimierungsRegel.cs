/*
 * Deletes figures that carry hatches. It walks every figure the block iteration service yields and
 * asks the same service to remove those that implement IvdHatchFigure with a non-null
 * HatchProperties.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung
{
    internal class AlleSchraffurenLöschenOptimierungsRegel : SonstigeOptimierungsRegel
    {
        private readonly IBlockIterationsService _blockIterationsService;

        public AlleSchraffurenLöschenOptimierungsRegel(IBlockIterationsService blockIterationsService) : base(
            "Schraffuren Optimierung", "Entfernt alle Schraffuren", "Sonstiges",
            110)
        {
            _blockIterationsService = blockIterationsService;
        }

        public override bool IsEnabled => Options.IsAlleSchraffurenLöschenRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            foreach (var figure in _blockIterationsService.GetAllFigures(vdDocument))
            {
                // A figure that implements IvdHatchFigure but has no HatchProperties stays. This
                // is the same test the hatch color rule uses to select figures.
                if (figure is IvdHatchFigure hatchFigure && hatchFigure.HatchProperties != null)
                {
                    _blockIterationsService.RemoveFigure(figure);
                }
            }
        }
    }
}
