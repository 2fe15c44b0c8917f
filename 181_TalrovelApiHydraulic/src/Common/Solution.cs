/*
 * Identifies a calculation solution and carries its name/value parameters. Two solutions are equal
 * only when their ids match and their parameter arrays hold equal entries in the same order.
 */
using Talrovel.Api.Hydraulic.Utility;
using System;
using System.Linq;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    public class Solution : IEquatable<Solution>
    {
        public Solution(SolutionId solutionId, SolutionParam[] solutionParams)
        {
            SolutionId = solutionId;
            SolutionParams = solutionParams;
        }

        public SolutionId SolutionId { get; }
        public SolutionParam[] SolutionParams { get; }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // This is an exact type check, so an instance of a derived class never equals a base
            // Solution.
            if (obj.GetType() != GetType())
                return false;
            return Equals((Solution)obj);
        }

        public bool Equals(Solution other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (SolutionId != other.SolutionId)
            {
                return false;
            }

            // Order matters here: SequenceEqual compares position by position using
            // SolutionParam's Equals, so [a,b] and [b,a] differ.
            if (SolutionParams.SequenceEqual(other.SolutionParams) == false)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Only the id is hashed, so equal solutions always share a hash.
            return SolutionId.GetHashCode();
        }
    }
}
