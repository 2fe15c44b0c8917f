/*
 * Base class for a wizard's first page, where subclasses pass a title and implement LoadModel.
 */
using Talrovel.Common.WPF.Wizards.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Wizards
{
    public abstract class FirstWizardPageViewModel : WizardPageViewModel
    {
        public abstract void LoadModel();

        protected FirstWizardPageViewModel(string title) : base(title)
        { }
    }
}
