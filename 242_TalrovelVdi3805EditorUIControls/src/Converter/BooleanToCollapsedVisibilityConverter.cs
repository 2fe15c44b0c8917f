/*
 * Converts a boolean binding value to Visible or Collapsed and back. IsReversed swaps the mapping
 * in both directions, and input that cannot be read falls back to Visible one way and false the
 * other.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Vdi3805.Editor.UI.Controls.Converter
{
    public class BooleanToCollapsedVisibilityConverter : IValueConverter
    {
        public object Convert(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture
        ) {
            var returnVisibility = Visibility.Visible;

            try {
                // Parsing ToString() accepts bool values and strings such as "True". A null value
                // or unparsable text throws and leaves the Visible default; "true" with IsReversed
                // set gives Collapsed.
                var visibility = bool.Parse(value.ToString());
                if (IsReversed) {
                    visibility = !visibility;
                }
                if (visibility) {
                    returnVisibility = Visibility.Visible;
                }
                else {
                    returnVisibility = Visibility.Collapsed;
                }
                return returnVisibility;
            }
            catch (Exception) {
                //ignore
            }
            return returnVisibility;
        }

        public object ConvertBack(
            object value,
            Type targetType,
            object parameter,
            CultureInfo culture
        ) {
            var returnBoolean = false;

            try {
                // Only Visible maps to true, so Hidden also gives false. A value that is not a
                // Visibility throws and returns false without the reversal.
                returnBoolean = ((Visibility)value) == Visibility.Visible;
                if (IsReversed) {
                    returnBoolean = !returnBoolean;
                }
                return returnBoolean;
            }
            catch (Exception) {
                //ignore
            }
            return returnBoolean;
        }

        public bool IsReversed { get; set; }
    }
}
