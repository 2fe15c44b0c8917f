/*
 * Opens the roof-and-court-areas manager control, then selects one of its tabs as the caller asks.
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater;

using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;

internal class ShowEntwässerungsflächenToolView(DpniWasteWaterUi dpniWasteWaterUi)
    : IShowEntwässerungsflächenToolView
{
    public void Show(bool showFreiflächenTab)
    {
        dpniWasteWaterUi.OnWantToShowControl(DpniWasteWaterControls.WwRoofAndCourtAreasManager);
        // Passing true selects tab index 1, and false selects index 0.
        dpniWasteWaterUi.EntwässerungsflächenController.SelectedTabIndex = showFreiflächenTab ? 1 : 0;
    }
}
