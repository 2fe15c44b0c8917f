/*
 * Flushing state of the whole system, with German display descriptions.
 */
using System.ComponentModel;

namespace Talrovel.Core.Simulation.Flushing
{
    public enum FlushingState
    {
        [Description("Ungespült")] Dirty,
        [Description("Gespült")] Flushed,
    }
}
