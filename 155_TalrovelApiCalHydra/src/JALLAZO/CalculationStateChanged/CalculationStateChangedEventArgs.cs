/*
 * Carries one state change: the trade and its old and new CalculationState, as read-only values
 * set once in the constructor. The handler delegate takes it as its only argument.
 */
namespace Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged
{
    public delegate void CalculationStateChangedHandler(CalculationStateChangedEventArgs args);

    public class CalculationStateChangedEventArgs
    {
        public CalHydraTrade CalHydraTrade { get; }

        public CalculationState OldState { get; }

        public CalculationState NewState { get; }

        public CalculationStateChangedEventArgs(CalHydraTrade calHydraTrade, CalculationState oldState, CalculationState newState)
        {
            this.CalHydraTrade = calHydraTrade;
            this.OldState = oldState;
            this.NewState = newState;
        }
    }
}
