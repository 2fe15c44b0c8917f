/*
 * Horizontal alignment for stored text; Left, Center and Right take 0 to 2 in declaration order.
 */
using System;

#pragma warning disable 1591

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    public enum HorzTextAlign
    {
        Left,
        Center,
        Right,
    }
}
