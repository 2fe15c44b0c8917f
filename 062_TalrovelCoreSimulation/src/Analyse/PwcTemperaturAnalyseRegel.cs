/*
 * Colours sections fed by a cooler boiler by temperature, as one analysis rule on top of
 * TemperaturAnalyseRegel. The getters go to the base, and CanExecute asks the current simulation
 * core on each read. IsRelevantTeilstrecke picks the sections, and GetColor maps a temperature to
 * one of five one-degree bands starting at 15.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.DiagrammCreators;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Analyse;

internal class PwcTemperaturAnalyseRegel : TemperaturAnalyseRegel
{
    private readonly Func<SimulationCore> _simulationCoreGetter;

    public PwcTemperaturAnalyseRegel(Func<SimulationCore> simulationCoreGetter, Func<IDictionary<string, string[]>> sectionHandlesDictionaryGetter)
            : base(simulationCoreGetter, sectionHandlesDictionaryGetter, Resources.PwcTemperaturAnalyseRegel_Temperaturverläufe, Resources.PwcTemperaturAnalyseRegel_Description)
    {
        _simulationCoreGetter = simulationCoreGetter;
        StartFarbe = Colors.Blue;
        EndFarbe = Colors.Green;
    }

    public override bool CanExecute
    {
        get
        {
            // A null core and one not yet simulated both give false, so the rule can run only
            // after a simulation.
            return _simulationCoreGetter.Invoke()?.IsSimulated ?? false;
        }
    }

    protected override int MaximumTemperature
    {
        get { return 20; }
    }

    protected override int MinimumTemperature
    {
        get { return 15; }
    }

    /// <summary>
    /// Values below MinimumTemperature and the first band are blue, and each further whole degree
    /// takes the next shade toward green. E.g. 17.4 gives Floor(2.4) = 2 and so (0, 128, 128),
    /// while 19 and every higher value give green.
    /// </summary>
    protected override Color GetColor(double temperatur)
    {
        if (temperatur < MinimumTemperature)
        {
            return Colors.Blue;
        }
        switch ((int)Math.Floor(temperatur - MinimumTemperature))
        {
            case 0:
                return Colors.Blue;
            case 1:
                return Color.FromRgb(0, 64, 192);
            case 2:
                return Color.FromRgb(0, 128, 128);
            case 3:
                return Color.FromRgb(0, 192, 64);
            case 4:
                return Colors.Green;
            default:
                return Colors.Green;
        }
    }

    /// <summary>
    /// Only sections whose boiler is a cooler count here; the two Pwh rules split the non-cooler
    /// ones between them.
    /// </summary>
    protected override bool IsRelevantTeilstrecke(Section teilstrecke)
    {
        if (!teilstrecke.Boiler.IsCooler)
        {
            return false;
        }
        return true;
    }
}
