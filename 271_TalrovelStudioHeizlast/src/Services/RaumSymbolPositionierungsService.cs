/*
 * Finds where to place a room symbol block inside a room outline. The search itself is delegated
 * to an IPositionierungsService, and this class supplies the cost of each candidate. The drawing
 * is handed to that service through CadDocument.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;
using Talrovel.Core.Beschriftung.Positionierung;
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.Heizlast.Services
{
    public class RaumSymbolPositionierungsService
    {
        public CadDocument CadDocument
        {
            set { _positionierungsService.LoadCadDocument(value.Drawing); }
        }
        
        private readonly IPositionierungsService _positionierungsService;

        public RaumSymbolPositionierungsService(IPositionierungsService positionierungsService)
        {
            _positionierungsService = positionierungsService;
        }

        public Point3d? GetOptimalPosition(CadBlockReference blockref, CadPolyLine searchRegion, Point3d schwerpunkt)
        {
            var bb = blockref.GetBoundingBox();

            // The search works on bounding-box bottom-left corners, and this offset moves a
            // candidate to where the block's center point would be.
            var deltaPos = blockref.CenterPoint - bb.BottomLeft;

            var resultat = _positionierungsService.ErmittleOptimalePosition(bb, searchRegion.GetBoundingBox(), schwerpunkt, (position, anzahlVerdeckterPixel) =>
                  {
                      position += deltaPos;

                      // The cost is the number of hidden pixels plus the distance to the centroid:
                      // 12 pixels at 3.5 units away costs 15.5, and a center outside the region
                      // costs double.MaxValue.
                      double kosten = anzahlVerdeckterPixel + position.DistanceTo(schwerpunkt);

                      // Punkt muss in der Region sein
                      if (!searchRegion.IsPointInside(position, HeizlastTolerance.Instance.Tolerance))
                          kosten = double.MaxValue;

                     return kosten;
                  });


            if (resultat.HasValue)
            {            
                // The result is shifted by the same offset as in the cost function, so the caller
                // receives a center point.
                resultat = resultat + deltaPos;
            }
            
            return resultat;
        }
    }
}
