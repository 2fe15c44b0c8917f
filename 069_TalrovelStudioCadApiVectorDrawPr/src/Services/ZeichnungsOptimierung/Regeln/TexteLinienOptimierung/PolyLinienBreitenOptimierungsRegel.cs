/*
 * Sets the pen width of every polyline on an unlocked layer to zero. The polylines come from the
 * block iteration service.
 */
using System.Linq;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    public class PolyLinienBreitenOptimierungsRegel : TexteLinienOptimierungsRegel
    {
        private readonly IBlockIterationsService _blockIterationsService;

        public PolyLinienBreitenOptimierungsRegel(IBlockIterationsService blockIterationsService) : base("Polylinienbreiten Optimierung", "Setz Breite von Polylinen auf 0", "Text und Linien Optimierung", 170)
        {
            _blockIterationsService = blockIterationsService;
        }
        
        public override bool IsEnabled => Options.IsPolyLinienBreitenRegelEnabled;
        
        public override void Execute(vdDocument vdDocument)
        {
            // ToArray collects the full list before the loop begins changing any polyline.
            var polyLines = _blockIterationsService.GetAllFiguresOnUnlockedLayers(vdDocument).OfType<vdPolyline>().ToArray();

            foreach (var polyLine in polyLines)
            {
                polyLine.PenWidth = 0.0;
            }
        }
    }
}
