/*
 * Adds a PlaceholderText string dependency property to TextBox and makes the control look up a
 * default style keyed on its own type rather than on TextBox.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WpfTelerik.Controls
{
    public class CustomTextBox : TextBox
    {
        public static readonly DependencyProperty PlaceholderTextProperty;

        static CustomTextBox()
        {
            // The default is an empty string, so an unset placeholder reads as empty rather than
            // null.
            PlaceholderTextProperty = DependencyProperty.Register("PlaceholderText", typeof(string), typeof(CustomTextBox), new PropertyMetadata(string.Empty));
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomTextBox), new FrameworkPropertyMetadata(typeof(CustomTextBox)));
        }

        public string PlaceholderText
        {
            get { return (string)GetValue(PlaceholderTextProperty); }
            set { SetValue(PlaceholderTextProperty, value); }
        }
    }

}
