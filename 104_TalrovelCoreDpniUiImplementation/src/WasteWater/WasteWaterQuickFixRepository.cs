/*
 * Adds waste-water quick fixes on top of the shared ones and opens their options dialogs through
 * the waste-water UI object.
 */
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;

namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater
{
    public class WasteWaterQuickFixRepository : DpniQuickFixRepository
    {
        private readonly DpniWasteWaterUi _dpniUi;

        public WasteWaterQuickFixRepository(DpniWasteWaterUi dpniUi, IComponentSelectionService componentSelectionService)
            : base(componentSelectionService)
        {
            _dpniUi = dpniUi;
            // Runs after the base constructor has registered the common quick fixes, so the
            // waste-water set is added second, with the same selection service and dialog
            // callback.
            AbwasserUI.RegisterQuickFixes(this, componentSelectionService, ShowOptionsDialog);
        }

        protected override void ShowOptionsDialog(Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.OptionsDialogPanel optionsDialogPanel)
        {
            _dpniUi.ShowOptionDialog(optionsDialogPanel);
        }
    }
}
