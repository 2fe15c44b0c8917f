/*
 * Trade values numbered Trinkwasser 0, Abwasser 1, Heizung 2 by declaration order.
 */
#pragma warning disable 1591

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    public enum componentTrade
    {
        Trinkwasser,

        Abwasser,

        Heizung,
    }
}
