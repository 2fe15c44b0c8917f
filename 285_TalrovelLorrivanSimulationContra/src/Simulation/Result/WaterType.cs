/*
 * Two water states; Clean is the first value and the default.
 */
namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result
{
    public enum WaterType
    {
        Clean,
        Dirty
    }
}
