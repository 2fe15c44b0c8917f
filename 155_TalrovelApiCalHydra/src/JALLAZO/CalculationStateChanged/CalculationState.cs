/*
 * Calculation stages of a trade, sent by name in state-change messages.
 */
namespace Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged
{
    public enum CalculationState
    {
        IsEmpty = 0,
        HasNetwork = 1,
        IsCaptured = 2,
        IsCalculated = 3
    }
}
