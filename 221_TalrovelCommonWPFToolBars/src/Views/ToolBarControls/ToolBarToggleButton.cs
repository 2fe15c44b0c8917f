/*
 * Describes a toolbar button that adds an on/off state, IsChecked, to the commands of
 * ToolBarButton.
 */
using System.Windows;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolbarToggleButton
    /// </summary>
    public class ToolBarToggleButton : ToolBarButton {
        /// <summary>
        /// The IsChecked dependency property.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(ToolBarToggleButton));

        /// <summary>
        /// Gets or sets a value indicating whether this instance is checked.
        /// </summary>
        /// <value><c>true</c> if this instance is checked; otherwise, <c>false</c>.</value>
        public bool IsChecked {
            // Registered without metadata, so IsChecked starts as false, the default for bool.
            get { return (bool)this.GetValue(IsCheckedProperty); }
            set { this.SetValue(IsCheckedProperty, value); }
        }
    }
}
