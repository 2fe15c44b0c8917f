/*
 * Maps booleans to Visible or Collapsed for WPF bindings and back, with IsReversed inverting both
 * directions.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Core.CadCtrl.Converter
{
    ///<summary>
    ///Converts boolean values to Visibility (Collapsed-Visible)
    ///</summary>
    public class BooleanToCollapsedVisibilityConverter : IValueConverter
    {
        public bool IsReversed { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Visibility result = Visibility.Visible;

            try
            {
                // Parsing the text form accepts both bool values and strings such as "true"; null
                // or unparsable input lands in the catch and leaves Visible, whatever IsReversed
                // says.
                bool val = bool.Parse(value.ToString());

                if (IsReversed)
                    val = !val;

                if (val)
                    result = Visibility.Visible;
                else
                    result = Visibility.Collapsed;
            }
            catch (Exception)
            {
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool result = false;

            try
            {
                // Hidden counts as false, so with IsReversed it becomes true; a value that is not
                // a Visibility yields false.
                result = (Visibility)value == Visibility.Visible;
                if (IsReversed)
                    result = !result;
            }
            catch (Exception)
            {
            }

            return result;
        }
    }
}
