/*
 * Wraps a string as the identifier of a flow path.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Identifiers;

[Serializable]
public sealed class FlowpathId : StrongType<string>
{
    public FlowpathId(string value) : base(value)
    {
    }
}
