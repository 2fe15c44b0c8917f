using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dialogs
{
    /// <summary>
    /// Lets the user choose the insulation of a wastewater section in the insulation dialog, as the fluid section editors do.
    /// </summary>
    public class AbwasserDämmungsAuswahlService
    {
        private readonly IDialogViewer<DämmstoffAuswahlDialogViewModel> _dämmstoffAuswahlDialogViewer;

        public AbwasserDämmungsAuswahlService(IDialogViewer<DämmstoffAuswahlDialogViewModel> dämmstoffAuswahlDialogViewer)
        {
            _dämmstoffAuswahlDialogViewer = dämmstoffAuswahlDialogViewer;
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or no choice was made; "without insulation" gives an empty insulation.
        /// </summary>
        public Dämmung WähleDämmung(TeilstreckenTyp teilstreckenTyp, Dämmung dämmung)
        {
            var vm = _dämmstoffAuswahlDialogViewer.ViewModel;
            vm.IsThreeState = false;
            vm.Initialize(dämmung, Dämmung.GetDämmungsSymbolId(teilstreckenTyp), Fluid.Properties.Resources.DämmstoffAuswahl_Regelwerk);
            if (!_dämmstoffAuswahlDialogViewer.ShowDialog() || vm.MitDämmung == null)
                return null;
            if (!vm.MitDämmung.Value)
                vm.Dämmung.Clear();
            return vm.Dämmung;
        }
    }
}
