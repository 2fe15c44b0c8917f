/*
 * Converts a state change to and from one text line of three semicolon-separated enum values,
 * written by the pipe server and read by the client.
 */
using System;

namespace Talrovel.Api.CalHydra.JALLAZO.CalculationStateChanged
{
    internal class CalculationStateChangedSerializer
    {
        public CalculationStateChangedEventArgs Deserialize(string args)
        {
            string[] parts = args.Split(';');

            // Needs exactly three parts, parsed case-insensitively; e.g. "heating;1;IsCalculated"
            // gives Heating, HasNetwork, IsCalculated. Anything else throws.
            if (parts.Length == 3
                && Enum.TryParse(parts[0], true, out CalHydraTrade calHydraTrade)
                && Enum.TryParse(parts[1], true, out CalculationState oldState)
                && Enum.TryParse(parts[2], true, out CalculationState newState))
            {
                return new CalculationStateChangedEventArgs(calHydraTrade, oldState, newState);
            }
            else
            {
                throw new ArgumentException($"{nameof(CalculationStateChangedSerializer)}.{nameof(Deserialize)}: ungültiger Input: '{args}'");
            }
        }

        public string Serialize(CalculationStateChangedEventArgs args)
        {
            // Writes names, e.g. "WasteWater;IsEmpty;HasNetwork".
            string result = $"{args.CalHydraTrade};{args.OldState};{args.NewState}";
            return result;
        }
    }
}
