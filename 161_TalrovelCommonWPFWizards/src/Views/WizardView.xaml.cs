/*
 * Code-behind for the wizard view. Its help button asks the help provider to show help for the
 * first UserControl found under PageContainer.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WPF.Help;
using Talrovel.Ui.Wpf.Services;

namespace Talrovel.Common.WPF.Wizards.Views
{
    /// <summary>
    /// Interaction logic for WizardView.xaml
    /// </summary>
    public partial class WizardView : UserControl
    {
        public WizardView()
        {
            InitializeComponent();
        }

        private void BtnHelp_OnClick(object sender, RoutedEventArgs e)
        {
            // When the container holds no UserControl, the click does nothing.
            var page = PageContainer.GetVisualChildrenOfType<UserControl>(true).FirstOrDefault();
            if (page == null)
                return;

            var helpProvider = new WpfHelpProvider();
            helpProvider.ShowHelp(page);
        }
    }
}
