/*
 * Vertical alignment for stored text; BaseLine is a fourth choice besides Top, Center and Bottom,
 * numbered 0 to 3.
 */
using System;

#pragma warning disable 1591

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    public enum VertTextAlign
    {
        Top,
        Center,
        Bottom,
        BaseLine,
    }
}
