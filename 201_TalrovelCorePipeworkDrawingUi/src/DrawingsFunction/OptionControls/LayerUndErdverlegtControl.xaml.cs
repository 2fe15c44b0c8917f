/*
 * Code-behind for a WPF user control that loads its XAML layout, then aligns content to the top
 * with a five-unit padding on every side.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls
{
    /// <summary>
    /// Interaktionslogik für LayerUndErdverlegtControl.xaml
    /// </summary>
    public partial class LayerUndErdverlegtControl : UserControl
    {
        public LayerUndErdverlegtControl()
        {
            InitializeComponent();

            // Set after InitializeComponent, so these values replace any alignment or padding the
            // XAML assigns to this control.
            this.VerticalContentAlignment= VerticalAlignment.Top;
            this.Padding = new Thickness(5, 5, 5, 5);
        }
    }
}
