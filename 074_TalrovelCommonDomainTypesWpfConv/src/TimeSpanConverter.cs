/*
 * Maps a TimeSpan to a number in one of six units and back for WPF bindings, with the unit set
 * through Einheit. Convert formats the number from ConvertToDouble under the binding culture.
 * ConvertBack parses the entered number and builds the TimeSpan with the matching TimeSpan.From
 * method.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using System.Windows;
   using System.Windows.Data;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   #region class definition
   public class TimeSpanConverter : ValueTypeConverter, IValueConverter {
      public TimeSpanEinheit Einheit { get; set; }
      #region public methods
      #region IValueConverter implementation
      public object Convert ( object value, Type targetType, object parameter, CultureInfo culture ) {
         if ( parameter != null ) {
            return string.Format( culture, (string)parameter, ConvertToDouble( value ) );
         }
         return string.Format( culture, "{0}", ConvertToDouble( value ) );
      }
      public object ConvertBack ( object value, Type targetType, object parameter, CultureInfo culture ) {
         double number;
         if ( value is double ) {
            number = (double)value;
         }
         else {
            string valueToConvert = (string)value;
            if ( string.IsNullOrEmpty( valueToConvert ) ) {
               return null;
            }
            // NumberStyles.Float accepts surrounding whitespace, a leading sign, a decimal
            // separator and an exponent, but no group separators. So under de-DE "1,5" parses as
            // 1.5, while "1.000,5" fails and yields UnsetValue.
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         // The TimeSpan.From methods throw for NaN or for results beyond TimeSpan's range. Such
         // exceptions escape ConvertBack rather than becoming UnsetValue.
         switch ( Einheit ) {
            case TimeSpanEinheit.Milliseconds:
               return TimeSpan.FromMilliseconds( number );
            case TimeSpanEinheit.Seconds:
               return TimeSpan.FromSeconds( number );
            case TimeSpanEinheit.Minutes:
               return TimeSpan.FromMinutes( number );
            case TimeSpanEinheit.Hours:
               return TimeSpan.FromHours( number );
            case TimeSpanEinheit.Days:
               return TimeSpan.FromDays( number );
            // The cast truncates toward zero, so 12.9 becomes 12 ticks. The other units keep
            // fractions; for example, 1.5 in Hours gives 1:30:00.
            case TimeSpanEinheit.Ticks:
               return TimeSpan.FromTicks( (long)number );
         }
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         TimeSpan? t;
         if ( value is TimeSpan ) {
            t = (TimeSpan)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case TimeSpanEinheit.Milliseconds:
               return t.Value.TotalMilliseconds;
            case TimeSpanEinheit.Seconds:
               return t.Value.TotalSeconds;
            case TimeSpanEinheit.Minutes:
               return t.Value.TotalMinutes;
            case TimeSpanEinheit.Hours:
               return t.Value.TotalHours;
            case TimeSpanEinheit.Days:
               return t.Value.TotalDays;
            case TimeSpanEinheit.Ticks:
               // Ticks is a long, widened here to the double result.
               return t.Value.Ticks;
         }
         throw new InvalidUnitException( "TimeSpanConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
