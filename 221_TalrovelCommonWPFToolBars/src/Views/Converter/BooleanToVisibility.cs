/*
 * Value converter for bindings: true becomes Visible, false becomes Collapsed, and input that does
 * not read as a bool, null included, stays Visible. ConvertBack turns Visible into true and
 * anything else into false.
 */
using System;
using System.Windows;

using System.Windows.Data;
using System.Windows.Markup;

namespace Talrovel.Common.WPF.ToolBars.Views.Converter {
    /// <summary>
    /// Converts a Boolean to a System.Windows.Visibility
    /// </summary>
    public class BooleanToVisibility : IValueConverter {
        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The boolean to convert.</param>
        /// <param name="targetType">The target data type (unused).</param>
        /// <param name="parameter">The converter parameter (unused).</param>
        /// <param name="culture">The culture (unused).</param>
        /// <returns>The System.Windows.Visibility equivalent of the input System.Boolean.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Visible is the fallback whenever parsing fails.
            Visibility _visibility = Visibility.Visible;
            try {
                // Parses the text form, so strings like "True" or " false " work too, since
                // bool.Parse ignores case and surrounding white space. "abc" throws
                // FormatException and null throws on ToString, and in both cases the empty catch
                // keeps Visible.
                bool _result = bool.Parse(value.ToString());

                if (_result) {
                    _visibility = Visibility.Visible;
                } else {
                    _visibility = Visibility.Collapsed;
                }
            } catch (Exception) { }
            return _visibility;
        }

        /// <summary>
        /// Converts value back.
        /// </summary>
        /// <param name="value">The System.Windows.Visibility to convert to System.Boolean.</param>
        /// <param name="targetType">The target data type (should correspond to System.Boolean).</param>
        /// <param name="parameter">The converter parameter (unused).</param>
        /// <param name="culture">The culture (unused).</param>
        /// <returns>The System.Boolean equivalent of the specified System.Windows.Visibility.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            bool _result = false;
            try {
                // Hidden and Collapsed both give false; a value that is not a Visibility makes the
                // cast throw, and the catch keeps false.
                _result = (Visibility)value == Visibility.Visible;
            } catch (Exception) { }
            return _result;
        }
    }
}
