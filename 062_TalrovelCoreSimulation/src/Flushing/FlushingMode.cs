/*
 * Enumerates two flushing modes; Normal is the default zero value.
 */
namespace Talrovel.Core.Simulation.Flushing
{
    public enum FlushingMode
    {
        Normal,
        Disinfect
    }
}
