namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    /// <summary>
    /// The complete immutable options of one calculation module (drinking water, wastewater, ...);
    /// callers cast it to the module's options class.
    /// </summary>
    public interface IImmutableOptions
    {
    }
}
