/*
 * Kinds of shut-off valve; None is the first value and so the default.
 */
namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    public enum ShutOffValveType
    {
        None,
        A_Valve,
        Consumer,
        StopValve
    }
}
