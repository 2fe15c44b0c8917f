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
        OutletFittingFlushRelevant = 4,
        // Kinds the flushing strategies (part 287) tell apart: an endpoint that is only a point of
        // the calculation, one of no known kind, and the outlets EndpointScorer ranks.
        MeetingPointForCalculation = 5,
        Undefined = 6,
        BoilingWaterTap = 7,
        Swimmingpool = 8,
        Other = 9,
        Sprinkler = 10,
        KitchenSink = 11
    }
}
