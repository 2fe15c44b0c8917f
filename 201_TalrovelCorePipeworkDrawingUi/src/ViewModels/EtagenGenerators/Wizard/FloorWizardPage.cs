using Talrovel.Common.WPF.Wizards.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    /// <summary>
    /// Base of the XRef wizard's floor pages: all pages edit one MainFloorViewModel.
    /// </summary>
    public abstract class FloorWizardPage : WizardPageViewModel
    {
        protected FloorWizardPage(MainFloorViewModel mainFloorViewModel, string title) : base(title)
        {
            MainFloorViewModel = mainFloorViewModel;
        }

        public MainFloorViewModel MainFloorViewModel { get; }
    }
}
