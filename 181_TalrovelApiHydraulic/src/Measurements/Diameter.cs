/*
 * Wraps a LengthInMillimeters as a pipe diameter; FromMillimeters builds both layers from a raw
 * double in one call.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Measurements
{
    [Serializable]
    public sealed class Diameter : StrongType<LengthInMillimeters>
    {
        public Diameter(LengthInMillimeters value) : base(value)
        {
        }

        public static Diameter FromMillimeters(double milliMeters)
        {
            return new Diameter(new LengthInMillimeters(milliMeters));
        }
    }
}
