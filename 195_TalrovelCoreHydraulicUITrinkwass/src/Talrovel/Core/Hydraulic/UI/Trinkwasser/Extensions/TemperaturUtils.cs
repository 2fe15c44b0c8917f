/*
 * Converts temperatures between degrees Celsius and the globally configured display unit; the way
 * back formats the number as text and parses it with the shared temperature value converter.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.WpfConverters;
using System.Globalization;
using System.Windows;
using val = Talrovel.Common.Domaintypes.Thermodynamik.Temperatur;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Extensions
{
    public static class TemperaturUtils
    {
        public static double FromGradCToGlobal(double valueInGradC)
        {
            return val.FromGradC(valueInGradC).GetGlobalValueInGradC();
        }

        public static double FromGlobalToGradC(double globalTemperatureValue)
        {
            var ci = CultureInfo.CurrentUICulture;
            // Formatting and ConvertBack both use the same UI culture, so decimal separators match
            // when the text is parsed.
            var str = globalTemperatureValue.ToString(ci);
            var conv = new CommonValueConverter { Kennung = CommonValueConverterTag.Temperatur };
            var temp = conv.ConvertBack(str, typeof(Temperatur), null, ci) as Temperatur?;
            // An unparsable result yields 0.0 instead of an exception.
            if (temp == null)
            {
                return 0.0;
            }
            return temp.Value.InGradC;
        }
    }
}
