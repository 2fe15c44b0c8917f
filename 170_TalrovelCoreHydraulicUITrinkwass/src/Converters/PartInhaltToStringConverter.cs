/*
 * Formats a volume for a chart label as a display string in litres. The first binding value is the
 * volume as a double and the second the collection of parts. The collection is only checked for
 * null, and a null collection gives an empty string. The double is turned back into a Volumen
 * through the common value converter registered for Volumen under the key Ltr; a result that is
 * not a Volumen also gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Converters;

/// <summary>
///   Wert zu String
/// </summary>
public class PartInhaltToStringConverter : IMultiValueConverter
{
    #region IMultiValueConverter Members

    public object? Convert(object[] values, Type targetType, object? parameter, CultureInfo culture)
    {
        // An unboxing cast, so a value that is not a boxed double, such as an unset binding,
        // throws.
        var volume = (double)values[0];
        var collection = (IEnumerable<Part>?)values[1];

        if (collection == null)
        {
            return "";
        }

        var convert = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(typeof(Volumen), "Ltr");

        if (convert?.ValueConverter == null)
        {
            // A missing registered converter is treated as a setup error rather than returning an
            // empty label.
            throw new InvalidOperationException();
        }

        if (convert.ValueConverter.ConvertBack(volume, typeof(Volumen), null, CultureInfo.CurrentUICulture) is not Volumen resultVolume)
        {
            return "";
        }

        return resultVolume.GetGlobalDisplayStringInLtr();
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }

    #endregion
}
