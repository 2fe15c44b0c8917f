/*
 * Collects the crossing arrows of one floor and links to the previous floor's collection through
 * PrevFloorCrossingInfo. AddCrossingArrow takes which crossing points a segment has and whether
 * each is its start point, and turns them into one CrossingArrow with the matching direction.
 * RemoveCrossingArrows rebuilds the list without the given arrows. The list is exposed read-only,
 * so these two methods are the only way to change it.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    using System.Collections.Generic;
    using System.Linq;
    using Teigha.Geometry;

    /// <summary>
    /// Information zum den Geschosswechseln
    /// </summary>
    public class FloorCrossingInfo
    {
        private List<CrossingArrow> _crossingArrows;

        public FloorCrossingInfo(FloorInfo floorInfo, FloorCrossingInfo prevFloorCrossingInfo)
        {
            this.FloorInfo = floorInfo;
            this.PrevFloorCrossingInfo = prevFloorCrossingInfo;
            _crossingArrows = new List<CrossingArrow>();
        }

        public FloorInfo FloorInfo { get; }

        public FloorCrossingInfo PrevFloorCrossingInfo { get; }
        public IReadOnlyList<CrossingArrow> CrossingArrows => _crossingArrows;

        public void RemoveCrossingArrows(IEnumerable<CrossingArrow> crossingArowsToRemove)
        {
            // Except compares by default equality, and CrossingArrow does not override Equals, so
            // arrows are matched by instance. Except also yields distinct elements, so an instance
            // held twice remains at most once.
            IEnumerable<CrossingArrow> neueListe = _crossingArrows.Except(crossingArowsToRemove);
            _crossingArrows = neueListe.ToList();
        }

        public void AddCrossingArrow(string layer, string handle, Point3d? topCrossingPoint, Point3d? bottomCrossingPoint, bool topCrossingIsStartPoint, bool bottomCrossingIsStartPoint, double zstart, double zend)
        {
            // When both points are given, only the top point and topCrossingIsStartPoint decide
            // the arrow, which is a pass-through; bottomCrossingIsStartPoint is then not read.
            // With neither point given, nothing is added. Example: only a top point with
            // topCrossingIsStartPoint false gives AnfangNachOben at that point.
            if (topCrossingPoint != null && bottomCrossingPoint != null)
            {
                if (topCrossingIsStartPoint)
                {
                    this._crossingArrows.Add(new CrossingArrow(CrossingDirection.DurchgangNachUnten, topCrossingPoint.Value, layer, handle, zstart, zend));
                }
                else
                {
                    this._crossingArrows.Add(new CrossingArrow(CrossingDirection.DurchgangNachOben, topCrossingPoint.Value, layer, handle, zstart, zend));
                }
            }
            else if (topCrossingPoint != null)
            {
                if (topCrossingIsStartPoint)
                {
                    this._crossingArrows.Add(new CrossingArrow(CrossingDirection.EndendVonOben, topCrossingPoint.Value, layer, handle, zstart, zend));
                }
                else
                {
                    this._crossingArrows.Add(new CrossingArrow(CrossingDirection.AnfangNachOben, topCrossingPoint.Value, layer, handle, zstart, zend));
                }
            }
            else if (bottomCrossingPoint != null)
            {
                if (bottomCrossingIsStartPoint)
                {
                    this._crossingArrows.Add(new CrossingArrow(CrossingDirection.EndendVonUnten, bottomCrossingPoint.Value, layer, handle, zstart, zend));
                }
                else
                {
                    this._crossingArrows.Add(new CrossingArrow(CrossingDirection.AnfangNachUnten, bottomCrossingPoint.Value, layer, handle, zstart, zend));
                }
            }
        }
    }
}
