/*
 * Shared base for the two Pwh temperature rules. It fixes the start and end colours and the
 * temperature-to-colour mapping. Subclasses supply MinimumTemperature, MaximumTemperature,
 * CanExecute and the section filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.Analyse;

internal abstract class PwhTemperaturAnalyseRegel : TemperaturAnalyseRegel
{
    protected PwhTemperaturAnalyseRegel(Func<SimulationCore> simulationCoreGetter, Func<IDictionary<string, string[]>> sectionHandlesDictionaryGetter, string name, string description)
            : base(simulationCoreGetter, sectionHandlesDictionaryGetter, name, description)
    {
        StartFarbe = Colors.Blue;
        EndFarbe = Colors.Red;
    }

    /// <summary>
    /// Bands count whole degrees above MinimumTemperature. With the normal rule's 55, 57.9 gives
    /// Floor(2.9) = 2 and so (204, 0, 204); 60 or more gives (165, 0, 33); anything below 55 gets
    /// (255, 217, 102).
    /// </summary>
    protected override Color GetColor(double temperatur)
    {
        if (temperatur < MinimumTemperature)
        {
            return Color.FromRgb(255, 217, 102);
        }
        switch ((int)Math.Floor(temperatur - MinimumTemperature))
        {
            case 0:
                return Color.FromRgb(0, 176, 240);
            case 1:
                return Colors.Blue;
            case 2:
                return Color.FromRgb(204, 0, 204);
            case 3:
                return Color.FromRgb(255, 51, 204);
            case 4:
                return Colors.Red;
            default:
                return Color.FromRgb(165, 0, 33);
        }
    }
}
