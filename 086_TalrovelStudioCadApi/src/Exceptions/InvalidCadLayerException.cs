/*
 * A subtype of InvalidUserOperationException with no members, catchable apart from its base.
 */
using Talrovel.Util.Exceptions;

namespace Talrovel.Studio.CadApi.Exceptions
{
    public class InvalidCadLayerException : InvalidUserOperationException { }
}
