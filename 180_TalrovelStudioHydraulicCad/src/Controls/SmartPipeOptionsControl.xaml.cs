/*
 * Loads the pipe-settings panel's markup, then top-aligns its content and pads it by five units on
 * every side.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaktionslogik für SmartPipeOptionsControl.xaml
    /// </summary>
    public partial class SmartPipeOptionsControl : UserControl
    {
        public SmartPipeOptionsControl()
        {
            InitializeComponent();
            // These run after InitializeComponent, so they replace any values the markup sets.
            this.VerticalContentAlignment = VerticalAlignment.Top;
            this.Padding = new Thickness(5, 5, 5, 5);
        }
    }
}
