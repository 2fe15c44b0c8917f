/*
 * Runs a delegate so that callers only see this layer's exceptions: subclasses of
 * IronPersistenceException pass through unchanged, and any other exception is wrapped in
 * IronPersistenceUnspecifiedException as its inner exception.
 */
using System;
using Newtonsoft.Json;

namespace Talrovel.Core.IronPersistence.Exceptions
{
    public static class IronPersistenceExceptionHandler
    {
        public static TResult Execute<TResult>(Func<TResult> func)
        {
            try
            {
                return func();
            }
            catch (IronPersistenceException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new IronPersistenceUnspecifiedException("Unbekannter Fehler: " + ex.Message, ex);
            }
        }

        public static void Execute(Action action)
        {
            Execute(() =>
            {
                action(); 
                // Returning a dummy 0 lets the action reuse the generic overload's exception
                // handling.
                return 0;
            });
        }
    }
}
