/*
 * Code-behind for the MagicLine options panel: after loading its XAML it aligns the content to the
 * top and adds five units of padding on each side.
 */
using System.Windows.Controls;
using System.Windows;

namespace Talrovel.Studio.Hydraulic.Cad.Controls
{
    /// <summary>
    /// Interaction logic for MagicLineOptionsControl.xaml
    /// </summary>
    public partial class MagicLineOptionsControl : UserControl
    {
        #region Constructor
        public MagicLineOptionsControl()
        {
            InitializeComponent();
            this.VerticalContentAlignment = VerticalAlignment.Top;
            this.Padding = new Thickness(5);
        }
        #endregion
    }
}
