/*
 * Exception carrying a message, used to signal that a service run was aborted.
 */
using System;

namespace Talrovel.Revit.Ralmeria.Exceptions
{
    public class ServiceAbortException : Exception
    {
        public ServiceAbortException(string message) : base (message)
        {
            
        }
    }
}
