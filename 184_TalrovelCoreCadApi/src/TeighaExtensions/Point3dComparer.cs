using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    /// <summary>
    /// Equality uses a tolerance of 0.001, so it is not transitive.
    /// </summary>
    public class Point3dComparer : IEqualityComparer<Point3d>
    {
        public bool Equals(Point3d x, Point3d y)
        {
            return x.IsEqual(y);
        }

        public int GetHashCode(Point3d obj)
        {
            //Der Vergleich erfolgt mit Toleranz, daher gleicher Hashwert für alle Punkte
            return 0;
        }
    }
}
