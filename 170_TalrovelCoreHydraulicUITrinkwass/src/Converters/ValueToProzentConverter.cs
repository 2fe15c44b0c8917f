/*
 * Gives one part's share of the total in percent. The first value is the part's amount and the
 * second the collection of parts, whose Value fields are summed. For example, 25 out of parts
 * summing to 200 gives 100 * 25 / 200 = 12.5. A null collection returns the integer 0; otherwise
 * the result is a double.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Converters;

/// <summary>
///   Wert zu Prozent
/// </summary>
public class ValueToProzentConverter : IMultiValueConverter
{
    #region IMultiValueConverter Members

    public object? Convert(object[] values, Type targetType, object? parameter, CultureInfo culture)
    {
        var volume = (double)values[0];
        var collection = (IEnumerable<Part>?)values[1];

        if (collection == null)
        {
            return 0;
        }

        // The sum is taken again on every conversion, so each label enumerates the whole
        // collection.
        var summe = collection.Sum(p => p.Value);

        return 100 * volume / summe;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    #endregion
}
