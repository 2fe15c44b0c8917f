/*
 * Code-behind for a WPF user control whose constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.Wizards.Options
{
    /// <summary>
    /// Interaction logic for MaterialkonfigurationWizardPage.xaml
    /// </summary>
    public partial class MaterialkonfigurationWizardPage : UserControl
    {
        public MaterialkonfigurationWizardPage()
        {
            InitializeComponent();
        }
    }
}
