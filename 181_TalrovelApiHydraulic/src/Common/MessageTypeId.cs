/*
 * Wraps a string as the identifier of a message type.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Common;

[Serializable]
public sealed class MessageTypeId : StrongType<string>
{
    public MessageTypeId(string value) : base(value)
    {
    }
}
