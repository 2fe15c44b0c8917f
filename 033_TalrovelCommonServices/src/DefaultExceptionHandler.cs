/*
 * Routes exceptions to trace error output. CatchExceptions runs an action and passes any exception
 * to the overload for its kind. Aggregates are flattened into their inner exceptions, and each
 * single exception becomes one Trace.TraceError line with its full ToString text.
 */
using System;
using System.Diagnostics;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Services.Contracts;

namespace Talrovel.Common.Services
{
    /// <summary>
    /// Der GlobalExceptionHandler: gibt jede Exception (bei Aggregaten jede innere) als Debuggerausgabe aus, ohne den
    /// Ablauf abzubrechen.
    /// </summary>
    public class DefaultExceptionHandler : IExceptionHandler
    {
        public void HandleException(TalrovelAggregateException ex)
        {
            HandleException(ex.AggregateException);
        }

        public void HandleException(AggregateException ex)
        {
            // Flatten unwraps nested AggregateExceptions, so each leaf exception is traced on its
            // own line rather than once inside its parent's text.
            foreach (var innerException in ex.Flatten().InnerExceptions)
                HandleException(innerException);
        }

        public void HandleException(Exception ex)
        {
            Trace.TraceError(ex.ToString());
        }

        public void CatchExceptions(Action executedAction)
        {
            try
            {
                executedAction();
            }
            catch (TalrovelAggregateException ex)
            {
                HandleException(ex);
            }
            catch (AggregateException ex)
            {
                HandleException(ex);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }
    }
}
