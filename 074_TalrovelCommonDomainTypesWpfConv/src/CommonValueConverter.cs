/*
 * Looks up a per-type formatting entry in CommonValueTypeInfoRepository and delegates both
 * directions to it. The lookup key combines a type, the Kennung text and a measurement system.
 * Convert keys on the runtime type of the bound value, while ConvertBack keys on the binding's
 * target type. Both directions therefore need the same property settings to match.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;
using Talrovel.Common.DomainTypes.WpfConverter.Model;
using Talrovel.Common.DomainTypes.WpfConverter.Services;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    public class CommonValueConverter : IValueConverter
    {
        #region Eigenschaften
        /// <summary>
        /// Only its ToString text takes part in the lookup; when null, an empty string is passed
        /// instead.
        /// </summary>
        public CommonValueConverterTag? Kennung { get; set; }

        /// <summary>
        /// When null, GlobalizerSetting.MeasurementSystem is read on every call, so changing that
        /// setting affects all later conversions.
        /// </summary>
        public MeasurementSystem? MeasurementSystem { get; set; }

        public Precision? Precision { get; set; }

        #endregion Eigenschaften

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null shows as empty text, since GetType below needs an instance.
            if (value == null)
                return string.Empty;

            var valueType = value.GetType();

            var dataTypeInfo = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(valueType, Kennung?.ToString() ?? string.Empty, MeasurementSystem ?? Globalization.GlobalizerSetting.MeasurementSystem);

            if (dataTypeInfo != null)
            {
                var stringValue = dataTypeInfo.GetStringValue(value, Precision);
                return stringValue;
            }

            throw new ArgumentException("CommonValueConverter.Convert: nicht unterstützter Typ: '" + valueType.Name + "'");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The reverse step goes through the entry's own ValueConverter rather than
            // GetStringValue, so parsing follows that converter's rules.
            var dataTypeInfo = CommonValueTypeInfoRepository.TryGetCommonValueTypeInfo(targetType, Kennung?.ToString() ?? string.Empty, MeasurementSystem ?? Globalization.GlobalizerSetting.MeasurementSystem);

            if (dataTypeInfo != null)
            {
                return dataTypeInfo.ValueConverter.ConvertBack(value, targetType, parameter, culture);
            }

            throw new ArgumentException("CommonValueConverter.ConvertBack: nicht unterstützter Typ: '" + targetType.Name + "'");
        }

        #endregion IValueConverter Members
    }
}
