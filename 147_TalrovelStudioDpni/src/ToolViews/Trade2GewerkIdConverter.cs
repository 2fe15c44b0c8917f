/*
 * Converts a Trade value to the GewerkId used by the entity model, for one-way WPF bindings:
 * Heating gives HZ, PotableWater TW, WasteWater AW.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Dpni.ToolViews
{
    /// <summary>
    ///     Converter bezüglich <see cref="Trade"/>s. 
    /// </summary>
    public class Trade2GewerkIdConverter : IValueConverter
    {
        #region Methoden

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // A null value gives null; any non-null value that is not a boxed Trade fails the cast
            // with InvalidCastException.
            return Trade2GewerkId((Trade)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Trade to GewerkId is supported; a binding that writes back throws here.
            throw new NotSupportedException();
        }

        private static GewerkId Trade2GewerkId(Trade trade)
        {
            switch (trade)
            {
                case Trade.Heating:
                    return GewerkId.HZ;
                case Trade.PotableWater:
                    return GewerkId.TW;
                case Trade.WasteWater:
                    return GewerkId.AW;
                default:
                    // Any other Trade value throws a plain Exception rather than returning a
                    // default id.
                    throw new Exception("Unbekanntes Gewerk");
            }
        }

        #endregion Methoden
    }
}
