/*
 * Loads the XAML first, then sets top vertical content alignment and a uniform padding of five
 * units, replacing any such local values from the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls
{
    /// <summary>
    ///     Interaktionslogik für TrasseOptionsControl.xaml
    /// </summary>
    public partial class TrasseOptionsControl : UserControl
    {
        public TrasseOptionsControl()
        {
            InitializeComponent();
            VerticalContentAlignment = VerticalAlignment.Top;
            Padding = new Thickness(5, 5, 5, 5);
        }
    }
}
