/*
 * Turns a chart axis value into a position label. The value is converted back into a Länge through
 * the common value converter registered for Länge under the key HPa, written in metres and
 * inserted into the Druckverlauf_Position_FormatString resource. A value that does not convert to
 * a Länge gives an empty string, and a missing converter throws InvalidOperationException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Services;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Converters;

internal class ValueToLängeConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var convert = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(typeof(Länge), "HPa");

        if (convert?.ValueConverter == null)
        {
            throw new InvalidOperationException();
        }

        if (convert.ValueConverter.ConvertBack(value, typeof(Länge), null, CultureInfo.CurrentUICulture) is not Länge length)
        {
            return "";
        }

        var lengthString = length.GetGlobalDisplayStringInM();

        return string.Format(Resources.Druckverlauf_Position_FormatString, lengthString);
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
