/*
 * Names a pipe system by a string value, wrapped in the shared strongly typed base.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    public sealed class PipeSystem : StrongType<string>
    {
        public PipeSystem(string value) : base(value)
        {
        }
    }
}
