/*
 * Rounds a decimal to a whole number in the way the RoundingType selects, or returns it unchanged
 * for Nothing.
 */
using System;
using Talrovel.Material.Articles.Model.Accessories;

namespace Talrovel.Material.Articles.Utils
{
    public static class MathUtils
    {
        public static decimal Round(decimal value, RoundingType roundingType)
        {
            switch (roundingType)
            {
                case RoundingType.Nothing:
                    return value;
                case RoundingType.Up:
                    return Math.Ceiling(value);
                case RoundingType.Down:
                    return Math.Floor(value);
                case RoundingType.Commercial:
                    // Adding 0.5 before flooring sends halves upward: 2.5 gives 3, 2.4 gives 2,
                    // and -2.5 gives -2.
                    return Math.Floor(value + 0.5M);
                default:
                    throw new ArgumentOutOfRangeException(nameof(roundingType), roundingType, null);
            }
        }
    }
}
