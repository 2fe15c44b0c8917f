/*
 * Exception that carries only a caller-supplied message and adds nothing to System.Exception.
 */
using System;

namespace Talrovel.Core.Products.Exceptions
{
    public class ProduktFolgeNotFoundException : Exception
    {
        public ProduktFolgeNotFoundException(string message)
            : base(message)
        {
        }
    }
}
