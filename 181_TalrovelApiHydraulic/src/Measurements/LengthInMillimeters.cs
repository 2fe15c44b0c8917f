/*
 * Wraps a raw double as a length in millimeters; Diameter and Thickness build on this type rather
 * than on a bare number.
 */
using System;
using System.Diagnostics;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Measurements
{
    [Serializable]
    [DebuggerDisplay("Section {Value}")]
    public sealed class LengthInMillimeters : StrongType<double>
    {
        public LengthInMillimeters(double value) : base(value)
        {
        }
    }
}
