/*
 * Turns one strategy result into display values. The litre amounts are wrapped in
 * VolumenLtrGlobalizer objects that receive lambdas reading the result's properties when invoked,
 * rather than fixed numbers. The three percentages and the total time are computed or copied once
 * in the constructor and do not change later.
 */
using System;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class StrategyResultViewModel
{
    public StrategyResultViewModel(IStrategyResult strategyResult)
    {
        // Each lambda captures strategyResult, so the result object stays referenced for as long
        // as these globalizers live.
        RohrnetzinhaltGesamt = new VolumenLtrGlobalizer(() => strategyResult.PipeNetworkContent);
        RohrnetzinhaltZirkulierend = new VolumenLtrGlobalizer(() => strategyResult.CirculatingPipeNetworkContent);
        // Share of the total network content, for example 30 circulating of 120 total gives 30 /
        // 120 * 100 = 25.
        RohrnetzinhaltZirkulierendInProzent = strategyResult.CirculatingPipeNetworkContent /
                                              strategyResult.PipeNetworkContent * 100;
        RohrnetzinhaltAusgetauscht = new VolumenLtrGlobalizer(() => strategyResult.ReplacedPipeNetworkContent);
        RohrnetzinhaltAusgetauschtInProzent = strategyResult.ReplacedPipeNetworkContent /
                                              strategyResult.PipeNetworkContent * 100;
        RohrnetzinhaltNichtAusgetauscht = new VolumenLtrGlobalizer(() => strategyResult.UnchangedPipeNetworkContent);
        RohrnetzinhaltNichtAusgetauschtInProzent = strategyResult.UnchangedPipeNetworkContent /
                                                   strategyResult.PipeNetworkContent * 100;
        EntnommenesWasser = new VolumenLtrGlobalizer(() => strategyResult.WaterWithdrawn);
        Gesamtzeit = strategyResult.TotalTime;
    }

    public VolumenLtrGlobalizer RohrnetzinhaltGesamt { get; }
    public VolumenLtrGlobalizer RohrnetzinhaltZirkulierend { get; }
    public double RohrnetzinhaltZirkulierendInProzent { get; }
    public VolumenLtrGlobalizer RohrnetzinhaltAusgetauscht { get; }
    public double RohrnetzinhaltAusgetauschtInProzent { get; }
    public VolumenLtrGlobalizer RohrnetzinhaltNichtAusgetauscht { get; }
    public double RohrnetzinhaltNichtAusgetauschtInProzent { get; }
    public TimeSpan Gesamtzeit { get; }
    public VolumenLtrGlobalizer EntnommenesWasser { get; }
}
