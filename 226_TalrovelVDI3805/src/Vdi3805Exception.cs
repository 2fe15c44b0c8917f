/*
 * Base exception for errors raised by the VDI3805 library, with an optional inner exception for
 * wrapped failures.
 */
using System;

namespace Talrovel.VDI3805
{
    public class Vdi3805Exception : Exception
    {
        public Vdi3805Exception(string message) : base(message)
        {
        }

        public Vdi3805Exception(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
