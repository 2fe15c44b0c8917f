using System;

namespace Talrovel.Common.Domaintypes.Calculations
{
    /// <summary>
    /// Minimum and maximum of two values of one domain type (Volumenstrom, DruckVerlust, ...), which
    /// compare through IComparable. On equal values the first one is returned.
    /// </summary>
    public static class DomainMath
    {
        public static T Min<T>(T a, T b) where T : IComparable
        {
            return b.CompareTo(a) < 0 ? b : a;
        }

        public static T Max<T>(T a, T b) where T : IComparable
        {
            return b.CompareTo(a) > 0 ? b : a;
        }
    }
}
