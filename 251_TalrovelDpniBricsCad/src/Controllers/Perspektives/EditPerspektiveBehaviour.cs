/*
 * Edit perspective behaviour in which flow paths are not selectable, and picks extend the previous
 * selection while pick-add is active or Ctrl is held. Coming from Draw, it takes the handles
 * selected in BricsCAD and hands them to the DPNI selection in section mode instead of
 * highlighting the current DPNI selection. From any other perspective it uses the shared
 * activation.
 */
using System.Linq;
using System.Threading;
using System.Windows.Input;

using Talrovel.Core.CadApi;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class EditPerspektiveBehaviour : EditCalculateSimulateBehaviour
    {
        private readonly DocumentViewModel _documentViewModel;
        private readonly IDpniTradeItem _dpniTradeItem;

        public EditPerspektiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem, LayerSettingsController layerSettingsController, Core.Calculation.Ui.PerspectiveType perspectiveType)
            : base(documentViewModel, dpniTradeItem, layerSettingsController, perspectiveType)
        {
            _documentViewModel = documentViewModel;
            _dpniTradeItem = dpniTradeItem;
        }

        protected override bool CanSelectFließwege => false;

        protected override bool ExtendOldSelection
        {
            get
            {
                // IsPickAddActiveFunc returns a nullable bool, so null counts as not active.
                if (DocumentViewModel.IsPickAddActiveFunc() == true)
                    return true;

                // Keyboard.Modifiers is queried only on an STA thread, and on any other thread the
                // result is false. Example: Ctrl held on the UI thread gives true.
                return Thread.CurrentThread.GetApartmentState() == ApartmentState.STA && Keyboard.Modifiers == ModifierKeys.Control;
            }
        }

        public override void OnActivate(Perspektive previousPerspective, Perspektive currentPerspective)
        {
            // With no previous perspective nothing is done: no escape, no event subscription and
            // no regen.
            if (previousPerspective == null)
                return;

            if (previousPerspective.PerspectiveType != Core.Calculation.Ui.PerspectiveType.Draw)
            {
                base.OnActivate(previousPerspective, currentPerspective);
                return;
            }

            // select dpni elements from drawing
            string[] componentHandlesBeforeSwitch = null;

            if (previousPerspective.PerspectiveType == Core.Calculation.Ui.PerspectiveType.Draw && _dpniTradeItem != null)
            {
                componentHandlesBeforeSwitch = _documentViewModel
                    .Editor?
                    .GetSelectedHandles()?
                    .Select(h => h.ToString())
                    .ToArray();
               
            }

            SendEscapeToCommandLine();
            RegisterEvents();

            PerspektiveDocument.Editor.Regen();

            // Events are attached before this call, so any highlight raised by the new selection
            // reaches the handler. The false flag starts a new selection instead of extending one.
            if (componentHandlesBeforeSwitch != null)
                _dpniTradeItem?.DpniUi?.Selection.SelectComponents(componentHandlesBeforeSwitch, DpniSelectionMode.Section, false);
        }
    }
}
