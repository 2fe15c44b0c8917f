/*
 * Wraps a string as the text of a message.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Common;

[Serializable]
public sealed class MessageText : StrongType<string>
{
    public MessageText(string value) : base(value)
    {
    }
}
