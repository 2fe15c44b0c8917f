/*
 * Holds the shared coordinate tolerance, a point tolerance built from it once at type
 * initialization, and the shaft layer name.
 */
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public abstract class CntBase
    {
        public static double Tolerance = 0.001;
        public static readonly Tolerance PointTolerance = new Tolerance(Tolerance, Tolerance);
        public static readonly string SchachtLayer = "BRAMENIX_A_Schacht";

        protected CntBase()
        {
        }
    }
}
