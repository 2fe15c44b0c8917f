/*
 * Exception that carries only a message; the repository throws it when a mapping download fails.
 */
using System;

namespace Talrovel.Revit.Ralmeria.Mappings
{
    public class MappingException : Exception
    {
        public MappingException(string message) : base(message)
        {
        }
    }
}
