/*
 * Turns an AusstoßzeitBerechnungsArt value into its localized label from the resource strings for
 * display in bindings. The conversion works in one direction only.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Properties;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme
{
    public class AusstoßzeitBerechnungsArtConverter : IValueConverter
    {

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws on null or on a value of another type. Enum values without
            // a case of their own get an empty label.
            return (AusstoßzeitBerechnungsArt)value switch
            {
                AusstoßzeitBerechnungsArt.VolumenstromVr => Resources.AusstoßzeitBerechnungsArtConverter_Vr,
                AusstoßzeitBerechnungsArt.VolumenstromBeiRuhedruck => Resources.AusstoßzeitBerechnungsArtConverter_bei_Ruhedruck,
                AusstoßzeitBerechnungsArt.VolumenstromBeiFließdruck => Resources.AusstoßzeitBerechnungsArtConverter_bei_Fließdruck,

                _ => ""
            };
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Always returns an empty string, so no label is ever mapped back to an enum value.
            return string.Empty;
        }
    }
}
