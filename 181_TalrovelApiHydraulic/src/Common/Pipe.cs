/*
 * A read-only pipe description made of a nominal width, wall thickness, outer diameter and owning
 * pipe system. It is checked at construction so that the derived inner diameter stays positive.
 * Equality compares all four values, and the hash, debugger display and string form are built from
 * those same values.
 */
using Talrovel.Api.Hydraulic.Measurements;
using System;
using System.Diagnostics;

namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    [DebuggerDisplay("{NominalWidth} {WallThickness}/{OuterDiameter}")]
    public sealed class Pipe
    {
        /// <summary>
        /// The properties are assigned before the check so that the exception message can show
        /// them. The inner diameter is the outer diameter minus twice the wall thickness, and it is
        /// not stored. For example, 20 and 2 give 16, while 20 and 10 give 0 and throw.
        /// </summary>
        public Pipe(NominalWidth nominalWidth, Thickness wallThickness, Diameter outerDiameter, PipeSystem pipeSystem)
        {
            NominalWidth = nominalWidth;
            WallThickness = wallThickness;
            OuterDiameter = outerDiameter;
            PipeSystem = pipeSystem;

            var innerDiameter = outerDiameter.Value.Value - (2 * wallThickness.Value.Value);
            if (innerDiameter <= 0)
            {
                throw new ArgumentException($"Invalid dimensions for pipe: outerDiameter={OuterDiameter} and wallThickness={WallThickness} (results in innerDiameter={innerDiameter}).");
            }
        }

        public Diameter OuterDiameter { get; }
        public PipeSystem PipeSystem { get; }
        public NominalWidth NominalWidth { get; }
        public Thickness WallThickness { get; }

        public bool Equals(Pipe other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return NominalWidth == other.NominalWidth
                   && OuterDiameter == other.OuterDiameter
                   && PipeSystem == other.PipeSystem
                   && WallThickness == other.WallThickness;
        }

        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || (obj is Pipe other && Equals(other));
        }

        public override int GetHashCode()
        {
            // Hashes the ToString text, which contains the same four values that Equals compares.
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return $"[{PipeSystem}] {NominalWidth} {WallThickness}/{OuterDiameter}";
        }
    }
}
