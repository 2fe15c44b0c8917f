/*
 * Wraps a raw double as a length in meters, so it cannot be passed where a millimeter length is
 * expected.
 */
using System;
using System.Diagnostics;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Measurements
{
    [Serializable]
    [DebuggerDisplay("Section {Value}")]
    public sealed class LengthInMeters : StrongType<double>
    {
        public LengthInMeters(double value) : base(value)
        {
        }
    }
}
