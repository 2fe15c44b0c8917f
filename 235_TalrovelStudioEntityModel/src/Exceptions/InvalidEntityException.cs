/*
 * An invalid-user-operation exception carrying a Handle, which only the class itself can set.
 */
using Talrovel.Util.Exceptions;

namespace Talrovel.Studio.EntityModel.Exceptions
{
    public class InvalidEntityException : InvalidUserOperationException
    {
        public string Handle { get; private set; }
    }
}
