/*
 * Builds the potable-water quick-fix repository: the constructor stores the DpniPotableWaterUi and
 * passes this repository, the selection service and ShowOptionsDialog to
 * TrinkwasserUI.RegisterQuickFixes. ShowOptionsDialog forwards each requested panel to that stored
 * UI.
 */
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.QuickFixes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views;
using Talrovel.Core.Material;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using JetBrains.Annotations;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    public class PotableWaterQuickFixRepository : DpniQuickFixRepository
    {
        private readonly DpniPotableWaterUi _dpniUi;

        public PotableWaterQuickFixRepository ([NotNull]DpniPotableWaterUi dpniUi, IComponentSelectionService componentSelectionService) : base(componentSelectionService)
        {
            _dpniUi = dpniUi;
            // This runs after _dpniUi is set, so the ShowOptionsDialog callback handed over here
            // already has a UI to forward to.
            TrinkwasserUI.RegisterQuickFixes(this, componentSelectionService, ShowOptionsDialog);
        }

        protected override void ShowOptionsDialog(OptionsDialogPanel optionsDialogPanel)
        {
            _dpniUi.ShowOptionDialog(optionsDialogPanel);
        }

    }
}
