/*
 * Registers the shared quick fixes during construction and leaves showing the options dialog to
 * each derived repository, whose override is handed to the registration as the dialog callback.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
    public abstract class DpniQuickFixRepository : QuickFixRepository
    {
        protected DpniQuickFixRepository(IComponentSelectionService componentSelectionService)
        {
            CommonUI.RegisterQuickFixes(this, componentSelectionService, ShowOptionsDialog);
        }

        protected abstract void ShowOptionsDialog(OptionsDialogPanel optionsDialogPanel);
    }
}
