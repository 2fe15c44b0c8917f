/*
 * Opens the insulation selection dialog for a pipe section and turns its result into the
 * insulation to store; a cancelled dialog or an undecided choice yields null.
 */
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Teilstrecken
{
    public abstract class FluidTeilstreckeEditorViewModel : TeilstreckeEditorViewModel
    {
        /// <summary>
        /// Must be set before WähleDämmung runs, because it is dereferenced there without a check.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected IDialogViewer<DämmstoffAuswahlDialogViewModel> DämmstoffAuswahlDialogViewer { get; set; }

        protected override LocalizedObject<Dämmung> WähleDämmung()
        {
            var vm = DämmstoffAuswahlDialogViewer.ViewModel;
            vm.IsThreeState = false;
            var dämmungsSymbolId = Dämmung.GetDämmungsSymbolId(Merkmale.TeilstreckenTyp.Value);
            vm.Initialize(Dämmung, dämmungsSymbolId, Properties.Resources.DämmstoffAuswahl_Regelwerk);
            // Both a cancelled dialog and a MitDämmung left undecided return null.
            if (!DämmstoffAuswahlDialogViewer.ShowDialog() || vm.MitDämmung == null)
                return null;
            // Choosing no insulation clears the dialog's selection, so an empty insulation is
            // returned rather than null.
            if (!vm.MitDämmung.Value)
                vm.Dämmung.Clear();
            return ErzeugeLocalizedDämmung(vm.Dämmung);
        }
    }
}
