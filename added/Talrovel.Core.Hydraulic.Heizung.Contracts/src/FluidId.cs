using System;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts
{
    /// <summary>
    /// Kennung eines Fluids, wie sie in den Heizungsoptionen und an thermischen Erzeugern
    /// (FestgelegteFluidId) gespeichert wird.
    /// </summary>
    [Serializable]
    public sealed class FluidId : IEquatable<FluidId>
    {
        public FluidId(string id)
        {
            Id = id;
        }

        public string Id { get; }

        public bool Equals(FluidId other)
        {
            return other != null && string.Equals(Id, other.Id, StringComparison.Ordinal);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as FluidId);
        }

        public override int GetHashCode()
        {
            return Id?.GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return Id;
        }
    }
}
