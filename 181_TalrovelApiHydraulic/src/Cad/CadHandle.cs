/*
 * Wraps a string as the handle of a CAD entity, the key that links sections and components of a
 * calculation result to the drawing.
 */
using System;
using System.Diagnostics;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Cad;

[Serializable]
[DebuggerDisplay("CadHandle {Value}")]
public sealed class CadHandle : StrongType<string>
{
    public CadHandle(string value) : base(value)
    {
    }
}
