/*
 * The base exception for errors raised by the network model and its checks.
 */
using System;

namespace Talrovel.Common.HardyCross.Exceptions
{
    public class HardyCrossException : Exception
    {
        public HardyCrossException(string message) : base(message)
        {
        }
    }
}
