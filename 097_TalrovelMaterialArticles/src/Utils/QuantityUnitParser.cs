/*
 * Maps a supplier's unit code to a QuantityUnit, comparing after upper-casing so that letter case
 * does not matter. Several codes share one unit; for example, "stk", "PCS" and "Stück" all give
 * Pieces. Null and the empty string give null, meaning no unit was supplied. Any other
 * unrecognised code gives QuantityUnit.Invalid, so callers can tell a missing unit from an unknown
 * one.
 */
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Utils
{
    public static class QuantityUnitParser
    {
        public static QuantityUnit? Parse(string mengenEinheit)
        {
            if (mengenEinheit == null) return null;

            // ToUpper uses the current culture, and the text is not trimmed, so a code with
            // surrounding spaces such as " ST" falls through to Invalid.
            switch (mengenEinheit.ToUpper())
            {
                case "PIECES":
                case "PCS":
                case "PCE":
                case "STK":
                case "ST.":
                case "PBG":
                case "STÜCK":
                case "STCK":
                case "ST":
                    return QuantityUnit.Pieces;
                case "SET":
                case "SA":
                    return QuantityUnit.Set;
                case "MTR":
                case "LFM":
                case "METER":
                case "M":
                    return QuantityUnit.Meter;
                case "KT":
                    return QuantityUnit.Carton;
                case "PAA":
                case "PAAR":
                case "PR":
                    return QuantityUnit.Pair;
                case "MTK":
                case "QM":
                case "M²":
                case "M2":
                    return QuantityUnit.SquareMeter;
                case "CMK":
                case "CM2":
                    return QuantityUnit.SquareCentimeter;
                case "M³":
                case "M3":
                    return QuantityUnit.CubicMeter;
                case "KGM":
                case "KG":
                    return QuantityUnit.Kilogram;
                case "LTR":
                case "L":
                    return QuantityUnit.Liter;
                case "RO":
                    return QuantityUnit.Roll;
                case "DOS":
                    return QuantityUnit.Can;
                case "PCK":
                    return QuantityUnit.Pack;
                case "":
                    return null;
                default:
                    return QuantityUnit.Invalid;
            }
        }
    }
}
