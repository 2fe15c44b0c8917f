/*
 * Direction through a section, passed to every INetworkSection pressure method.
 */
using System;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    [System.Serializable]
    public enum FlowDirection 
    {
        Forward, 
        Backward
    }
}
