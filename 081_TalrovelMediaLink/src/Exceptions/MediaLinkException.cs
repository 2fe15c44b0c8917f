/*
 * Defines the exception this library raises for failed HTTP downloads.
 */
using System;

namespace Talrovel.MediaLink.Exceptions
{
    public class MediaLinkException : Exception
    {
        public MediaLinkException(string message) : base(message)
        {
        }
    }
}
