/*
 * Cuts a value to the given decimal digits toward zero, so Trunc(-2.768, 2) gives -2.76.
 */
using System;

namespace Talrovel.Core.Simulation.Tools
{
    public static class NumericFormatter
    {
        public static double Trunc(double value, int digits)
        {
            double factor = Math.Pow(10.0, digits);
            return Math.Truncate(value * factor) / factor;
        }
    }
}
