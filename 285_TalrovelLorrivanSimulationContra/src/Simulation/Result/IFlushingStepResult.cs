/*
 * Result contract for one numbered flushing step. It gives per-section and per-endpoint results,
 * the step's volume and duration alongside their Total counterparts, a flow rate and a stagnation
 * flag. Its messages are supplied through SetMessages.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;
using System;
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

public interface IFlushingStepResult
{
    IEnumerable<ISectionResult> SectionResults { get; }
    IEnumerable<IEndpointResult> EndPointResults { get; }
    int Number { get; }
    bool IsStagnant { get; }
    Volumen Volume { get; }
    TimeSpan Duration { get; }
    Volumen TotalVolume { get; }
    TimeSpan TotalDuration { get; }
    Volumenstrom Volumenstrom { get; }
    Message[] Messages { get; }

    void SetMessages(IEnumerable<Message> message);
}
