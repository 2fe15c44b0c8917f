/*
 * Shows a Volumen as a number in litres, cubic metres, US gallons or imperial gallons, as selected
 * by Einheit, and parses input back into a Volumen for WPF bindings. Convert formats the result of
 * ConvertToDouble with the binding culture. ConvertBack turns a double or culture-parsed text into
 * a Volumen via the factory for the selected unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters {
   using System;
   using System.Globalization;
   using Talrovel.Common.Domaintypes.Geometrie;
   using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
   using System.Windows;
   using System.Windows.Data;
   #region class definition
   public class VolumenConverter : ValueTypeConverter, IValueConverter {
      public VolumenEinheit Einheit { get; set; }
      #region public methods
      #region IValueConverter implementation
      /// <summary>
      /// Without a parameter the number uses default formatting, so 2.5 litres show as "2.5", or
      /// "2,5" under a comma culture. Anything that is not a Volumen shows as empty text, because
      /// the null from ConvertToDouble formats as nothing.
      /// </summary>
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
            if ( !double.TryParse( valueToConvert, NumberStyles.Float, culture, out number ) ) {
               return DependencyProperty.UnsetValue;
            }
         }
         // An Einheit outside these four cases falls through to null, whereas ConvertToDouble
         // throws for it.
         switch ( Einheit ) {
            case VolumenEinheit.Ltr:
               return Volumen.FromLtr( number );
            case VolumenEinheit.M3:
               return Volumen.FromM3( number );
            case VolumenEinheit.UsGalllons:
               return Volumen.FromUsGallons( number );
            case VolumenEinheit.IGallons:
               return Volumen.FromImperialGallons( number );
         }
         return null;
      }
      #endregion
      public override double? ConvertToDouble ( object value ) {
         Volumen? p;
         if ( value is Volumen ) {
            p = (Volumen)value;
         }
         else {
            return null;
         }
         switch ( Einheit ) {
            case VolumenEinheit.Ltr:
               return p.Value.InLtr;
            case VolumenEinheit.M3:
               return p.Value.InM3;
            case VolumenEinheit.UsGalllons:
               return p.Value.InUsGallons;
            case VolumenEinheit.IGallons:
               return p.Value.InImperialGallons;
         }
         throw new InvalidUnitException( "VolumenConverter", Einheit.ToString() );
      }
      #endregion
   }
   #endregion
}
