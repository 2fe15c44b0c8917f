/*
 * Gives a localized display text for a quantity unit by passing it and the culture, which may be
 * null, to EnumTranslator.
 */
using System.Globalization;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Model;

namespace Talrovel.Material.Articles.Extensions
{
    public static class QuantityUnitExtensions
    {
        public static string GetDisplayValue(this QuantityUnit quantityUnit, CultureInfo cultureInfo = null)
        {
            return EnumTranslator.GetDisplayValue(quantityUnit, cultureInfo);
        }
    }
}
