/*
 * Central entry point that routes exceptions to a handler. It has overloads for
 * TalrovelAggregateException, AggregateException and plain Exception, and CatchExceptions runs an
 * action whose exceptions are to be routed.
 */
using System;
using Talrovel.Common.Exceptions;

namespace Talrovel.Common.Services.Contracts
{
    /// <summary>
    /// Zentraler Aufrufpunkt für die Behandlung von Exceptions.
    /// </summary>
    /// <remarks>
    /// Wie in anderen Fällen ist die Bedienung nicht hundertprozentig.
    /// Es betrifft durch async ausgelöste Exceptions die LocalExceptionHandler
    /// nicht mehr das auslösende Modul zuordnen kann und somit eine falsche einsetzt => Anstatt Debugger
    /// wird z.B. eine Fehlermeldung angezeigt.
    /// </remarks>
    public interface IExceptionHandler
    {
        /// <summary>
        /// Versucht die Exception mit dem exceptionHandler des auslösenden Moduls (Meldung/Debugger) anzuzeigen.
        /// Ersatzweise wird der GlobalExceptionHandler (Debuggerausgabe) verwendet.
        /// </summary>
        /// <param name="ex">Die aufgetretene Exception</param>
        void HandleException(TalrovelAggregateException ex); // Signature für TalrovelAggregateException separiert.
        /// <summary>
        /// The overload is chosen by the static type of the argument at compile time. For example,
        /// an AggregateException held in a variable of type Exception goes to the Exception
        /// overload.
        /// </summary>
        void HandleException(AggregateException ex);
        void HandleException(Exception ex);

        /// <summary>
        /// Zum Zuordnen der in einer Action ausgelösten Exceptions.
        /// </summary>
        /// <param name="executedAction">Action, deren Exceptions umgeleitet werden sollen</param>
        void CatchExceptions(Action executedAction);
    }
}
