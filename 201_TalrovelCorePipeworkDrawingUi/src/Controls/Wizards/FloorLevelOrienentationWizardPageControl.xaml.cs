/*
 * Code-behind for the floor level orientation wizard page that only loads its XAML layout; its
 * Loaded handler runs no code.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using ScrollViewer = System.Windows.Controls.ScrollViewer;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.Wizards
{
    /// <summary>
    /// Interaction logic for FloorLevelOrienentationWizardPageControl.xaml
    /// </summary>
    public partial class FloorLevelOrienentationWizardPageControl : UserControl
    {
        public FloorLevelOrienentationWizardPageControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The body is empty, so a load event adds no behaviour to the page.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
