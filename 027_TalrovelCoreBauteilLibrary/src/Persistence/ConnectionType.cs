/*
 * Stored connection direction; its names and order match the model enum, so numeric values line up
 * (Out 0, In 1, Neutral 2).
 */
using System;

namespace Talrovel.Core.BauteilLibrary.Persistence
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [global::System.SerializableAttribute()]
    public enum ConnectionType
    {
        Out,
        In,
        Neutral,
    }
}
