/*
 * Maps a component kind to a fixed entity name string, using one switch expression with one arm
 * per listed kind.
 */
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.EntityModel.Pipework;

public static class ComponentEntityMapper
{
    public static string GetEntityName(componentKind componentKind)
    {
        // HeizKörper and HeizkörperModern both map to "Heizkoerper", and the returned names spell
        // umlauts as "ae" or "oe". Any kind without an arm falls to the default and yields
        // string.Empty instead of throwing.
        return componentKind switch
        {
            componentKind.AbluftEntity => "AbluftEntity",
            componentKind.AussenluftdurchlassEntity => "AussenluftdurchlassEntity",
            componentKind.RaumEntity => "RaumEntity",
            componentKind.UeberstroemDownEntity => "UeberstroemDownEntity",
            componentKind.UeberstroemEntity => "UeberstroemEntity",
            componentKind.UeberstroemUpEntity => "UeberstroemUpEntity",
            componentKind.WindroseEntity => "WindroseEntity",
            componentKind.ZuluftEntity => "ZuluftEntity",
            componentKind.Flächenheizung => "Flaechenheizung",
            componentKind.HeizKörper => "Heizkoerper",
            componentKind.HeizkörperModern => "Heizkoerper",
            componentKind.HeizflaechenBasis => "HeizflaechenBasisEntity",
            componentKind.Strangsymbol => "Strangsymbol",
            _ => string.Empty
        };
    }
}
