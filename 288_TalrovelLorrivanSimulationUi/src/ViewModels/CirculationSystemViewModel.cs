/*
 * Wraps a CirculationSystemResult for display. The constructor copies its name and three volumes
 * and derives a water renewal rate from them. The string properties format each value in litres or
 * percent each time they are read.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class CirculationSystemViewModel
{
    public string Name { get; }
    public Volumen TotalVolume { get; }

    public string TotalVolumeString => TotalVolume.GetGlobalDisplayStringInLtr();

    public Volumen FlushedVolume { get; }
    public string FlushedVolumeString => FlushedVolume.GetGlobalDisplayStringInLtr();
    public Volumen RohrnetzinhaltZirkulierend { get; }
    public string RohrnetzinhaltZirkulierendString => RohrnetzinhaltZirkulierend.GetGlobalDisplayStringInLtr();

    public Verhältnis WaterRenewalRate { get; }

    public string WaterRenewalRateString => WaterRenewalRate.GetGlobalDisplayStringInProzent();

    public CirculationSystemViewModel(CirculationSystemResult result)
    {
        Name = result.Name;
        TotalVolume = result.TotalVolume;
        FlushedVolume = result.FlushedVolume;
        RohrnetzinhaltZirkulierend = result.RohrnetzinhaltZirkulierend;
        // The rate is FlushedVolume over RohrnetzinhaltZirkulierend, in percent; for example, 30 l
        // over 120 l gives 25 %. It falls back to 0 unless both TotalVolume and
        // RohrnetzinhaltZirkulierend are above zero, which avoids a division by zero.
        WaterRenewalRate = Verhältnis.FromProzent(TotalVolume.InLtr > 0 && RohrnetzinhaltZirkulierend.InLtr > 0 ? 100.0 * FlushedVolume.InLtr / RohrnetzinhaltZirkulierend.InLtr : 0);
    }
}
