/*
 * Serializable exception type for operations cancelled by the user; it derives from
 * InvalidUserOperationException.
 */
namespace Talrovel.Studio.Engine.ExceptionHandling
{
    using System;

    using Talrovel.Common.Exceptions;

    [Serializable]
    public class OperationCanceledByUserException : InvalidUserOperationException
    {
    }
}
