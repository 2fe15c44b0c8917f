/*
 * Bundles the endpoints of one sequence with optional section ids and the calculator for its
 * flushing time; the single-endpoint constructor funnels into the main one.
 */
using System;
using System.Collections.Generic;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation
{
    public class WaterChangeSequence
    {
        public WaterChangeSequence(IEnumerable<INetworkEndpoint> endPoints, IFlushingTimeCalculator flushingTimeCalculator, IEnumerable<PartId> openAValveSections = null)
        {
            EndPoints = endPoints;
            // A null argument becomes an empty array, so OpenAValveSections is never null and
            // callers can enumerate it without a check.
            OpenAValveSections = openAValveSections ?? Array.Empty<PartId>();
            FlushingTimeCalculator = flushingTimeCalculator;
        }

        /// <summary>
        /// Wraps the single endpoint in a one-element array and leaves the sections empty through
        /// the default null.
        /// </summary>
        public WaterChangeSequence(INetworkEndpoint endPoint, IFlushingTimeCalculator flushingTimeCalculator)
            : this(new[] { endPoint }, flushingTimeCalculator)
        {
        }

        public IEnumerable<INetworkEndpoint> EndPoints { get; }

        public IEnumerable<PartId> OpenAValveSections { get; }

        public IFlushingTimeCalculator FlushingTimeCalculator { get; }

        public override string ToString()
        {
            // Joins each endpoint's own ToString with semicolons, so endpoints A and B give
            // "[A;B]".
            return $"[{string.Join(";", EndPoints)}]";
        }
    }
}
