/*
 * Signals an aborted hydraulic design run as an InvalidUserOperationException, either wrapping the
 * pipe-network error behind a fixed German user message or carrying a message the caller supplies.
 */
using Talrovel.Common.Exceptions;
using System;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    [Serializable]
    public class AuslegungAbgebrochenException : InvalidUserOperationException
    {
        public AuslegungAbgebrochenException(Exception innerException)
            : base("Die hydraulische Auslegung musste wegen eines Fehlers im Rohrnetz abgebrochen werden. Bitte beheben Sie alle im Meldungsfenster angezeigten Probleme und versuchen Sie es dann erneut.", innerException, false)
        {
        }

        public AuslegungAbgebrochenException(string message)
            : base(message, false)
        {
        }
    }
}
