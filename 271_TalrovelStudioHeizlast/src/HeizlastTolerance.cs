/*
 * Holds the distance tolerances for point comparison and component snapping, through a shared
 * instance and plain double comparisons.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast
{
    public class HeizlastTolerance
    {
        private static HeizlastTolerance _instance;

        public static HeizlastTolerance Instance => _instance ?? (_instance = new HeizlastTolerance());

        public HeizlastTolerance()
        {
            // The vector and point tolerances both take 0.001.
            this.Tolerance = new Tolerance(MaxDistanceSamePoint, MaxDistanceSamePoint);
        }

        public double MaxDistanceSamePoint => 0.001;

        public double FangDistanceBauteil => 0.05;

        public Tolerance Tolerance { get; set; }

        public bool Equal(double a, double b)
        {
            return Equal(a, b, this.MaxDistanceSamePoint);
        }

        public bool Equal(double a, double b, double difference)
        {
            // The bound is inclusive: with 0.001, 2.0 and 2.0005 are equal, but 2.0 and 2.002 are
            // not.
            return Math.Abs(a - b) <= difference;
        }

        public Tolerance CreateFangTolerance()
        {
            return new Tolerance(FangDistanceBauteil, FangDistanceBauteil);
        }
    }
}
