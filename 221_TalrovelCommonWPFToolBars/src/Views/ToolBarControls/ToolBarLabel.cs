/*
 * Describes a toolbar label that shows text, sized through ToolBarSizeableControl.
 */
using System.Windows;

using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Model;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolBarlabel
    /// </summary>
    public class ToolBarLabel : ToolBarSizeableControl {
        /// <summary>
        /// The Text dependency property.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ToolBarLabel), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string? Text {
            // The metadata default is an empty string, so an unset label reads as empty, not null.
            get { return (string)this.GetValue(TextProperty); }
            set { this.SetValue(TextProperty, value); }
        }
    }
}
