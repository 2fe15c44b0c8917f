/*
 * Code-behind for a wizard page that only loads its XAML layout; its image-failure handler has an
 * empty body.
 */
using System.Net.Mime;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.Wizards
{
    /// <summary>
    /// Interaction logic for FloorBindingWizardPageControl.xaml
    /// </summary>
    public partial class FloorBindingWizardPageControl : UserControl
    {
        public FloorBindingWizardPageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The body is empty, so an image that fails to load runs no code here.
        /// </summary>
        private void Image_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
        }
    }
}
