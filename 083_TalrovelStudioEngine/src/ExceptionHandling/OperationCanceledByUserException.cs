namespace Talrovel.Studio.Engine.ExceptionHandling
{
    using System;

    using Talrovel.Util.Exceptions;

    [Serializable]
    public class OperationCanceledByUserException : InvalidUserOperationException
    {
    }
}
