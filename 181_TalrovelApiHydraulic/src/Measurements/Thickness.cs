/*
 * Wraps a LengthInMillimeters as a thickness and lets it be used directly as a double.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Measurements
{
    [Serializable]
    public sealed class Thickness : StrongType<LengthInMillimeters>
    {
        public Thickness(LengthInMillimeters value) : base(value)
        {
        }

        public static Thickness FromMillimeters(double milliMeters)
        {
            return new Thickness(new LengthInMillimeters(milliMeters));
        }

        /// <summary>
        /// Value is a LengthInMillimeters, so this return relies on a conversion from that type to
        /// double; a null thickness fails when Value is read.
        /// </summary>
        public static implicit operator double(Thickness thickness)
        {
            return thickness.Value;
        }
    }
}
