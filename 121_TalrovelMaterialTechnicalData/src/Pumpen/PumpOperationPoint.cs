/*
 * Immutable pair of flow in litres per hour and head in cm; the Set methods return new points and
 * leave this one unchanged.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Material.TechnicalData.Pumpen
{
    [Serializable]
    public class PumpOperationPoint
    {
        public double FörderHöheInCm
        {
            get;
        }

        public double VolumenstromInLiterProH
        {
            get;
        }

        /// <summary>
        /// Values are stored without checks, so zero or negative inputs are kept.
        /// </summary>
        public PumpOperationPoint(double volumenstromInLiterProH, double förderHöheInCm)
        {
            VolumenstromInLiterProH = volumenstromInLiterProH;
            FörderHöheInCm = förderHöheInCm;
        }

        public PumpOperationPoint SetFörderHöheInCm(double förderHöheInCm)
        {
            return new PumpOperationPoint(VolumenstromInLiterProH, förderHöheInCm);
        }

        public PumpOperationPoint SetVolumenstromInLiterProH(double volumenstromInLiterProH)
        {
            return new PumpOperationPoint(volumenstromInLiterProH, FörderHöheInCm);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is PumpOperationPoint other))
            { return false; }

            // Both values are compared through Volumenstrom and Länge, so those types' equality
            // rules apply instead of raw double equality.
            if (Volumenstrom.FromLtrProH(VolumenstromInLiterProH) != Volumenstrom.FromLtrProH(other.VolumenstromInLiterProH))
            { return false; }

            if (Länge.FromCm(FörderHöheInCm) != Länge.FromCm(other.FörderHöheInCm))
            { return false; }
            return true;
        }

        public override int GetHashCode()
        {
            // Only the flow is hashed, so points that differ only in head share a hash.
            return VolumenstromInLiterProH.GetHashCode();
        }
    }
}
