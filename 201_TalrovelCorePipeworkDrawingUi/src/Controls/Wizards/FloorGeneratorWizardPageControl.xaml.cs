/*
 * Code-behind for the floor generator wizard page that only loads its XAML layout through
 * InitializeComponent, adding no event handling of its own.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.Wizards
{
    /// <summary>
    /// Interaction logic for FloorGeneratorWizardPageControl.xaml
    /// </summary>
    public partial class FloorGeneratorWizardPageControl : UserControl
    {
        public FloorGeneratorWizardPageControl()
        {
            InitializeComponent();
        }
    }
}
