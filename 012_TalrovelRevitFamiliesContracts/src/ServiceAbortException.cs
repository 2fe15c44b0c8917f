/*
 * An exception that takes only a message and adds nothing to Exception.
 */
using System;

namespace Talrovel.Revit.Families.Contracts
{
    public class ServiceAbortException : Exception
    {
        public ServiceAbortException(string message) : base(message)
        {
        }
    }
}
