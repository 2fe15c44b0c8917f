/*
 * Gives the Calculate perspective the shared edit/calculate/simulate behaviour with flow-path
 * selection enabled, new picks replacing the old selection, and a guard that only passes on
 * selections of at most one component.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.ViewModels;

namespace Talrovel.Dpni.BricsCad.Controllers.Perspektives
{
    public class CalculatePerspektiveBehaviour : EditCalculateSimulateBehaviour
    {
        public CalculatePerspektiveBehaviour(DocumentViewModel documentViewModel, IDpniTradeItem dpniTradeItem, LayerSettingsController layerSettingsController)
            : base(documentViewModel, dpniTradeItem, layerSettingsController, Core.Calculation.Ui.PerspectiveType.Calculate)
        {
            
        }

        protected override bool CanSelectFließwege => true;

        protected override bool ExtendOldSelection => false;

        protected override void SelectComponents(IEnumerable<string> handles, DpniSelectionMode selectionMode, bool respectExistingSelection)
        {
            // make sure only one component is selected to prevent zooming to big extends
            var handleArray = handles as string[] ?? handles.ToArray();
            // Example: three picked handles are dropped entirely rather than cut down to one,
            // while zero or one handle goes on to the base method. When an array is passed, the
            // ToArray copy is skipped.
            if (handleArray.Length > 1)
                return;

            base.SelectComponents(handleArray, selectionMode, respectExistingSelection);
        }
    }
}
