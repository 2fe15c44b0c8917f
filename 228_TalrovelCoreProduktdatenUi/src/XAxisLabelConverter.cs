/*
 * One-way converter for axis labels: it swaps a numeric label for the text of the first
 * MixedWertePaar in the parameter list whose X equals it, and otherwise passes the value through.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Talrovel.Core.Produktdaten.Ui
{
    /// <summary>Converter um aus einem Doublewert einen String zu machen</summary>
    public class XAxisLabelConverter : IValueConverter
    {
        /// <summary>Konvertiert den Wert vom Typ double in einen Wert vom Typ string</summary>
        /// <param name="value">Double</param>
        /// <param name="targetType">Typ double</param>
        /// <param name="parameter">Parameter</param>
        /// <param name="culture">Kultur</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Without a value or a list there is nothing to look up, so the label keeps its
            // number.
            if (value == null || parameter == null)
            {
                return value;
            }

            // The parameter must be a List<MixedWertePaar>, or the cast throws; matching is exact,
            // e.g. label 2 returns the text stored at X = 2, while 2.0001 finds nothing.
            var res = ((List<MixedWertePaar>)parameter)
                .ToArray()
                .Where(wert => wert.X == double.Parse(value.ToString()))
                .Select(wert => wert.EinstellwertAsString)
                .FirstOrDefault();

            return res ?? value;
        }

        public object ConvertBack(object value, Type targetTypes, object parameter, CultureInfo culture)
        {
            // Labels are display-only, so converting back is refused.
            throw new NotSupportedException();
        }
    }
}
