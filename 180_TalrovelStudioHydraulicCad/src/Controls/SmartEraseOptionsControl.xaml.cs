/*
 * Code-behind for the SmartErase options panel: once the XAML is loaded, content is top-aligned
 * and gets an even padding of five units all round.
 */
using System.Windows.Controls;
using System.Windows;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaction logic for SmartEraseOptionsControl.xaml
    /// </summary>
    public partial class SmartEraseOptionsControl : UserControl
    {
        #region Constructor
        public SmartEraseOptionsControl()
        {
            InitializeComponent();
            this.VerticalContentAlignment = VerticalAlignment.Top;
            this.Padding = new Thickness(5);
        }
        #endregion
    }
}
