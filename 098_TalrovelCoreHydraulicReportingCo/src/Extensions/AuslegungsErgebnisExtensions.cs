/*
 * Guards against using a failed IAuslegungsErgebnis: the extension returns if computation
 * succeeded and otherwise throws an InvalidUserOperationException.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Reporting.Common.Extensions;

public static class AuslegungsErgebnisExtensions
{
    public static void ThrowExceptionIfNotComputedSuccessfully(this IAuslegungsErgebnis auslegungsErgebnis)
    {
        if (auslegungsErgebnis.HasBeenComputedSuccessfully)
        {
            return;
        }

        // The German message asks the user to fix every error shown in the message window, then
        // retry.
        throw new InvalidUserOperationException("Bitte beheben Sie zuerst alle im Meldungsfenster angezeigten Fehler und versuchen Sie es dann erneut.", false);
    }
}
