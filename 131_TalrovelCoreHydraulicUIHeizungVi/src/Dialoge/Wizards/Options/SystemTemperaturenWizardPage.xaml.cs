/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.Wizards.Options
{
    /// <summary>
    /// Interaction logic for SystemTemperaturenWizardPage.xaml
    /// </summary>
    public partial class SystemTemperaturenWizardPage : UserControl
    {
        public SystemTemperaturenWizardPage()
        {
            InitializeComponent();
        }
    }
}
