/*
 * Describes a toolbar text box holding text, with width and minimum width from
 * ToolBarSizeableControl.
 */
using System.Windows;

using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Model;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolBarTextBox
    /// </summary>
    public class ToolBarTextBox : ToolBarSizeableControl {
        /// <summary>
        /// The Text dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ToolBarTextBox), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets or sets the text of the textbox
        /// </summary>
        /// <value>The text.</value>
        public string? Text {
            // Starts as an empty string from the metadata, so bindings see an empty value rather
            // than null before any text is set.
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }
    }
}
