using System.Windows;

using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Model;

namespace Talrovel.Common.WPF.ToolBars.Views.ToolBarControls {
    /// <summary>
    /// Represents a ToolBarSizeableControl
    /// </summary>
    public class ToolBarSizeableControl : ToolBarControl {
        /// <summary>
        /// The Width dependency property.
        /// </summary>
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(ToolBarSizeableControl), new PropertyMetadata(200.0));
        /// <summary>
        /// The MinWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register("MinWidth", typeof(double), typeof(ToolBarSizeableControl), new PropertyMetadata(0.0));

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public double Width { get { return (double)this.GetValue(WidthProperty); } set { this.SetValue(WidthProperty, value); } }
        /// <summary>
        /// Gets or sets the minimum width.
        /// </summary>
        /// <value>The minimum width.</value>
        public double MinWidth { get { return (double)this.GetValue(MinWidthProperty); } set { this.SetValue(MinWidthProperty, value); } }
    }
}
