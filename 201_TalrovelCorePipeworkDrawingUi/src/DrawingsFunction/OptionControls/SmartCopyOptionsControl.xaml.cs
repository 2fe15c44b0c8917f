/*
 * Loads its XAML, then sets top content alignment and five units of padding on every side,
 * replacing local values from the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls
{
    /// <summary>
    ///     Interaktionslogik für SmartCopyOptionsControl.xaml
    /// </summary>
    public partial class SmartCopyOptionsControl : UserControl
    {
        public SmartCopyOptionsControl()
        {
            InitializeComponent();
            VerticalContentAlignment = VerticalAlignment.Top;
            Padding = new Thickness(5, 5, 5, 5);
        }
    }
}
