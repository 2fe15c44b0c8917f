/*
 * Valve settings held as a parameter that can be copied field by field with Assign and compared
 * with a tolerance on its two double fields.
 */
using System;

namespace Talrovel.Core.Simulation.Parameter
{
    [Serializable]
    public class ValveParameter : ParameterBase
    {
        public bool Active = true;
        public double KvSoll = 60.0;
        public double Adjustment;
        public int PMax;

        /// <summary>
        /// Copies the four fields declared here.
        /// </summary>
        public void Assign(ValveParameter pa)
        {
            KvSoll = pa.KvSoll;
            Adjustment = pa.Adjustment;
            Active = pa.Active;
            PMax = pa.PMax;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ValveParameter pa))
                return false;
            // KvSoll and Adjustment count as equal within 0.001, so 60.0 and 60.0005 match. Active
            // and PMax must match exactly.
            return Math.Abs(pa.KvSoll - KvSoll) < 0.001 &&
                   Math.Abs(pa.Adjustment - Adjustment) < 0.001 &&
                   pa.Active == Active &&
                   pa.PMax == PMax;
        }

        /// <summary>
        /// The hash uses only the exactly compared fields, so instances equal under the tolerance
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return Active.GetHashCode() ^ PMax.GetHashCode();
        }
    }
}
