using System;

namespace Talrovel.Lorrivan.Simulation.Network
{
    [Serializable]
    public enum EndpointType
    {
        FlushValveB = 0,
        FlushValveC = 1,
        HygieneFlush = 2,
        OutletFitting = 3,
        OutletFittingFlushRelevant = 4
    }
}
