/*
 * Signals invalid design options; the parameterless constructor uses a fixed German prompt to
 * check the entered values, the other a message the caller supplies.
 */
using System;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class InvalidAuslegungsOptionenException : Exception
    {
        public InvalidAuslegungsOptionenException()
            :base("Die Auslegungs-Optionen sind nicht gültig. Bitte prüfen Sie die eingestellten Werte.")
        {
        }

        public InvalidAuslegungsOptionenException( string message)
            :base(message)
        {
        }
    }
}
