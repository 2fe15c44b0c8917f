/*
 * A WPF control whose code builds its XAML layout, then aligns content to the top with five units
 * of padding on every side.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaktionslogik für LayerUndErdverlegtControl.xaml
    /// </summary>
    public partial class LayerUndErdverlegtControl : UserControl
    {
        public LayerUndErdverlegtControl()
        {
            InitializeComponent();
            // Set after InitializeComponent, so these values replace any the XAML gave.
            VerticalContentAlignment = VerticalAlignment.Top;
            Padding = new Thickness(5, 5, 5, 5);
        }
    }
}
