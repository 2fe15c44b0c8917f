/*
 * Returns the simulation UI's selection only when the UI implements the simulation interface and
 * the perspective is Simulate; otherwise it returns the general selection.
 */
using Talrovel.Core.Dpni.Contracts.Ui;

namespace Talrovel.Core.Calculation.Ui.Extensions {
    public static class DpniUiExtensions {
        public static IDpniSelection GetSelectionObject(this IDpniUi dpniUi, PerspectiveType activePerspective) {
            return dpniUi is IDpniSimulationUi && activePerspective == PerspectiveType.Simulate
                ? ((IDpniSimulationUi)dpniUi).Selection
                : dpniUi.Selection;
        }
    }
}
