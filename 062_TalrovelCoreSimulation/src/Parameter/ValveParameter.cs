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
        /// Copies every field, leaving this instance's identity unchanged.
        /// </summary>
        public void Assign(ValveParameter pa)
        {
            KvSoll = pa.KvSoll;
            Adjustment = pa.Adjustment;
            Active = pa.Active;
            PMax = pa.PMax;
        }

        /// <summary>
        /// Doubles match within 0.001, so a KvSoll of 60.0004 equals 60.0.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ValveParameter pa))
                return false;
            return Math.Abs(pa.KvSoll - KvSoll) < 0.001 &&
                   Math.Abs(pa.Adjustment - Adjustment) < 0.001 &&
                   pa.Active == Active &&
                   pa.PMax == PMax;
        }

        /// <summary>
        /// The hash uses exact double values, so two instances equal under the tolerance can still
        /// hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return KvSoll.GetHashCode() ^ Adjustment.GetHashCode() ^
                   Active.GetHashCode() ^ PMax.GetHashCode();
        }
    }
}
