/*
 * User control that loads its XAML and then aligns its content to the top with a padding of five
 * units on each side.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls
{
    /// <summary>
    ///     Interaktionslogik für BauteilAnbindungsOptionenEditorControl.xaml
    /// </summary>
    public partial class BauteilAnbindungsOptionenEditorControl : UserControl
    {
        public BauteilAnbindungsOptionenEditorControl()
        {
            InitializeComponent();
            VerticalContentAlignment = VerticalAlignment.Top;
            Padding = new Thickness(5, 5, 5, 5);
        }
    }
}
