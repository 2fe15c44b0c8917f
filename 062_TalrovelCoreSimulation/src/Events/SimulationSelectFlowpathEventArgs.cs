/*
 * Event data that carries one Flowpath to select; the constructor stores the reference as given,
 * without a null check.
 */
using System;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.Events
{
    public class SimulationSelectFlowpathEventArgs : EventArgs
    {
        public SimulationSelectFlowpathEventArgs(Flowpath flowpath)
        {
            Flowpath = flowpath;
        }

        public Flowpath Flowpath { get; }
    }
}
