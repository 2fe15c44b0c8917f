/*
 * Contract that answers, as a bool, whether the given Uri is available.
 */
using System;

namespace Talrovel.Common.Internet
{
    public interface IConnectionChecker
    {
        bool IsAvailable(Uri uri);
    }
}
