/*
 * An exception carrying the Maschen found; it passes no message to the base Exception.
 */
using System;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.Exceptions
{
    internal class ZuvieleMaschenException : Exception
    {
        public ITeilstreckenKette[] Maschen { get; }

        public ZuvieleMaschenException(ITeilstreckenKette[] maschen)
        {
            Maschen = maschen;
        }
    }
}
