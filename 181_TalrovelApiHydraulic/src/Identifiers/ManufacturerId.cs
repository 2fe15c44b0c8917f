/*
 * Wraps a string as a manufacturer identifier; the debugger shows it prefixed with Manufacturer.
 */
using System;
using System.Diagnostics;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Identifiers;

[Serializable]
[DebuggerDisplay("Manufacturer {Value}")]
public sealed class ManufacturerId : StrongType<string>
{
    public ManufacturerId(string value) : base(value)
    {
    }
}
