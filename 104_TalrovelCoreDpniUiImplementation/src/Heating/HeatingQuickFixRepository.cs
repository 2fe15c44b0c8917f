/*
 * Registers the heating module's quick fixes with the shared DPNI quick-fix repository and sends
 * their option-dialog requests to the heating UI.
 */
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Heizung.Views;
using Talrovel.Core.Material;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using JetBrains.Annotations;

namespace Talrovel.Core.Dpni.Ui.Implementation.Heating
{
    public class HeatingQuickFixRepository : DpniQuickFixRepository
    {
        private readonly DpniHeatingUi _dpniUi;

        public HeatingQuickFixRepository([NotNull]DpniHeatingUi dpniUi, IComponentSelectionService componentSelectionService) : base(componentSelectionService)
        {
            _dpniUi = dpniUi;
            // _dpniUi is assigned on the line above so the ShowOptionsDialog callback already has
            // its target when registration receives it.
            HeizungsUI.RegisterQuickFixes(this, componentSelectionService, ShowOptionsDialog);
        }

        protected override void ShowOptionsDialog(OptionsDialogPanel optionsDialogPanel)
        {
            _dpniUi.ShowOptionDialog(optionsDialogPanel);
        }

    }
}
