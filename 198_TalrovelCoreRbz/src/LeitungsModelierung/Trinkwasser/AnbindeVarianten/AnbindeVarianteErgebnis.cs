/*
 * Holds the result of a connection variant: its path points plus start and end point, set once by
 * the constructor and read-only afterwards.
 */
using System.Collections.Generic;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AnbindeVarianten
{
    public class AnbindeVarianteErgebnis
    {
        public AnbindeVarianteErgebnis(List<CntPathPoint> pathPoints, CntPathPoint startPoint, CntPathPoint endPoint)
        {
            // The list is stored by reference, so later changes to it show through PathPoints.
            PathPoints = pathPoints;
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public List<CntPathPoint> PathPoints { get; }

        public CntPathPoint StartPoint { get; }

        public CntPathPoint EndPoint { get; }
    }
}
