/*
 * Wraps one flushing step result for display. It exposes the step's number and duration directly,
 * its volume through a litre globalizer, and optional extra key-value data.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class FlushingResultViewModel
{
    public int? Number => FlushingStepResult.Number;

    public double? Volume => _volumenGlobalizer.DoubleValue;

    public TimeSpan Duration => FlushingStepResult.Duration;

    public IFlushingStepResult FlushingStepResult { get; }

    /// <summary>
    /// May be null, since the constructor accepts null, so readers must check it.
    /// </summary>
    public IReadOnlyDictionary<string, string>? DynamicData { get; }

    public FlushingResultViewModel(IFlushingStepResult flushingStepResult, IReadOnlyDictionary<string, string>? dynamicData)
    {
        FlushingStepResult = flushingStepResult;
        DynamicData = dynamicData;
        // The globalizer is given a lambda over FlushingStepResult.Volume rather than the value
        // itself; it is built after FlushingStepResult is assigned.
        _volumenGlobalizer = new VolumenLtrGlobalizer(() => FlushingStepResult.Volume);
    }

    private readonly VolumenLtrGlobalizer _volumenGlobalizer;
}
