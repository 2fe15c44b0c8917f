/*
 * Wraps a solution identifier string in the shared strongly typed base.
 */
using System;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    public sealed class SolutionId : StrongType<string>
    {
        public SolutionId(string value) : base(value)
        {
        }
    }
}
