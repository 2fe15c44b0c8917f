/*
 * The calculation views of one document: the trade's DPNI UI that supplies the controls, the
 * perspective currently selected, and the tool view manager that shows a control by its id.
 */
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Ui.Controls
{
    public class CalculationViews
    {
        private readonly IToolViewManager _toolViewManager;

        public CalculationViews(IToolViewManager toolViewManager, IDpniUi dpniUi)
        {
            _toolViewManager = toolViewManager;
            DpniUi = dpniUi;
        }

        public IDpniUi DpniUi { get; }

        public PerspectiveType? SelectedPerspective { get; set; }

        public void ShowControl(ControlId controlId) => _toolViewManager.ShowControl(controlId);
    }
}
