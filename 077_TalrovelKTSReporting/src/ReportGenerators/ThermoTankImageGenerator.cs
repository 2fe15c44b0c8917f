using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.ViewModels;
using IronSoftware.Drawing;

namespace Talrovel.KTS.Reporting.ReportGenerators;

internal static class ThermoTankImageGenerator
{
    internal static AnyBitmap? GenerateThermoTankImage(ThermotankVisualizationViewModel thermotankVisualizationViewModel, IThermoTank? thermoTank)
    {
        thermotankVisualizationViewModel.SetThermoTank(thermoTank);

        var thermoTankImage = thermotankVisualizationViewModel.ThermoTank;

        return thermoTankImage;
    }
}
