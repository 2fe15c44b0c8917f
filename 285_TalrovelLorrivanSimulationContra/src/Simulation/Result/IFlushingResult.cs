/*
 * Read-only result of one flushing run: results per section and per endpoint, plus totals for
 * volume, duration and flow rate as domain types.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result
{
    public interface IFlushingResult
    {
        IEnumerable<ISectionResult> SectionResults { get; }

        IEnumerable<IEndpointResult> EndPointResults { get; }

        int Number { get; }

        Volumen Volume { get; }

        TimeSpan Duration { get; }

        Volumenstrom Volumenstrom { get; }
    }
}
