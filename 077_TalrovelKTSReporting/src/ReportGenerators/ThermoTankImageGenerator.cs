/*
 * Gets a tank image by passing the tank, possibly null, to the visualization view model and then
 * reading its ThermoTank property, which must follow SetThermoTank.
 */
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.ViewModels;
using IronSoftware.Drawing;

namespace Talrovel.KTS.Reporting.ReportGenerators;

internal static class ThermoTankImageGenerator
{
    internal static AnyBitmap? GenerateThermoTankImage(ThermotankVisualizationViewModel thermotankVisualizationViewModel, ThermoTank? thermoTank)
    {
        thermotankVisualizationViewModel.SetThermoTank(thermoTank);

        var thermoTankImage = thermotankVisualizationViewModel.ThermoTank;

        return thermoTankImage;
    }
}
