/*
 * Wraps a string as the group a message belongs to.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Common;

[Serializable]
public sealed class MessageGroup : StrongType<string>
{
    public MessageGroup(string value) : base(value)
    {
    }
}
