/*
 * Keeps the passed sequences enumerable as is, with no copy, no null check and no reordering,
 * behind a get-only property.
 */
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation
{
    public class FlushingTable
    {
        public IEnumerable<WaterChangeSequence> Sequences { get; }

        public FlushingTable(IEnumerable<WaterChangeSequence> sequences)
        {
            Sequences = sequences;
        }
    }
}
