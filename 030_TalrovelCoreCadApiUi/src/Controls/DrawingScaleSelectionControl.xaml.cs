/*
 * Holds the drawing scale as a dependency property that the control's markup and outside bindings
 * can share, so a value set on either side reaches the other.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.CadApi.Ui.Controls
{
    public partial class DrawingScaleSelectionControl : UserControl
    {
        /// <summary>
        /// Defaults to 0 until a scale is bound or set; the explicit double cast makes the default
        /// match the registered type, which WPF checks when it registers the property.
        /// </summary>
        public static readonly DependencyProperty DrawingScaleProperty =
            DependencyProperty.Register(nameof(DrawingScale), typeof(double), typeof(DrawingScaleSelectionControl), new PropertyMetadata((double)0));

        public double DrawingScale
        {
            get { return (double)GetValue(DrawingScaleProperty); }
            set { SetValue(DrawingScaleProperty, value); }
        }

        public DrawingScaleSelectionControl()
        {
            InitializeComponent();
        }
    }
}
