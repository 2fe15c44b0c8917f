/*
 * Code-behind for the SmartCopy options panel, which loads its XAML layout, then pins the content
 * to the top with a uniform five-unit padding.
 */
using System.Windows.Controls;
using System.Windows;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaction logic for SmartCopyOptionsControl.xaml
    /// </summary>
    public partial class SmartCopyOptionsControl : UserControl
    {
        #region Constructor
        public SmartCopyOptionsControl()
        {
            InitializeComponent();
            this.VerticalContentAlignment = VerticalAlignment.Top;
            this.Padding = new Thickness(5);
        }
        #endregion
    }
}
