/*
 * Options control that loads its XAML, then aligns its content to the top and pads it by five
 * units on each edge.
 */
using System.Windows;
using System.Windows.Controls;


namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls
{
    /// <summary>
    ///     Interaktionslogik für MagicLineOptionsControl.xaml
    /// </summary>
    public partial class MagicLineOptionsControl : UserControl
    {
        public MagicLineOptionsControl()
        {
            this.InitializeComponent();
            VerticalContentAlignment = VerticalAlignment.Top;
            Padding = new Thickness(5, 5, 5, 5);
        }
    }
}
