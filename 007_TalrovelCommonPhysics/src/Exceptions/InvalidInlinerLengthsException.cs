/*
 * Exception that carries two pipe lengths, the inliner length and the enclosing pipe length, as
 * read-only properties set once in the constructor.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using System;


namespace Talrovel.Common.Physics.Exceptions
{
    [Serializable]
    public class InvalidInlinerLengthsException : Exception
    {
        public Länge InlinerRohrLänge { get; }
        public Länge HüllRohrLänge { get; }

        public InvalidInlinerLengthsException(Länge innenRohrLänge, Länge hüllRohrLänge)
        {
            InlinerRohrLänge = innenRohrLänge;
            HüllRohrLänge = hüllRohrLänge;
        }
    }
}
