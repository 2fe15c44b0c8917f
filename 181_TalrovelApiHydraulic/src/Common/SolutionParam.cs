/*
 * A read-only name/value string pair. Two pairs are equal when both strings match exactly, which
 * Solution relies on when comparing its parameter arrays.
 */
using System;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    public sealed class SolutionParam : IEquatable<SolutionParam>
    {
        public SolutionParam(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get;}
        public bool Equals(SolutionParam other)
        {
            return other.Name == Name && other.Value == Value;
        }

        public string Value { get; }
    }
}
