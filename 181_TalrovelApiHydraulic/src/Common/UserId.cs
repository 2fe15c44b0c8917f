/*
 * Wraps a user identifier string in the shared strongly typed base.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    public sealed class UserId : StrongType<string>
    {
        public UserId(string value) : base(value)
        {
        }
    }
}
