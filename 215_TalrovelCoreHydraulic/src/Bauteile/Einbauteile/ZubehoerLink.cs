/*
 * Immutable accessory link that pairs a Datanorm article reference with a quantity. Two links are
 * equal only if they have the same runtime type, references that are equal by ==, and quantities
 * that match. The hash uses the reference alone.
 */
using System;
using System.Diagnostics;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    [Serializable]
    [DebuggerDisplay("{DatanormLink.HerstellerId}-{DatanormLink.ArtikelId}: {Menge:F2}")]
    public class ZubehörLink
    {
        public DatanormLink DatanormLink { get; }

        public double Menge { get; }

        public ZubehörLink(DatanormLink datanormLink, double menge)
        {
            DatanormLink = datanormLink;
            Menge = menge;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ZubehörLink;
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            // A difference below double.Epsilon is possible only when the two finite quantities
            // are identical, so this is an exact comparison, and NaN quantities never match.
            return DatanormLink == other.DatanormLink && Math.Abs(Menge - other.Menge) < double.Epsilon;
        }

        public override int GetHashCode()
        {
            return DatanormLink.GetHashCode();
        }
    }
}
