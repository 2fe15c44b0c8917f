/*
 * Bundles one flow and one pressure loss as a read-only value. Equality and hashing are built only
 * from those two components, and the operators route through Equals.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.Hydraulics
{
    [Serializable]
    public struct BetriebsPunkt
    {
        public BetriebsPunkt(Volumenstrom volumenstrom, DruckVerlust druckVerlust)
        {
            Volumenstrom = volumenstrom;
            DruckVerlust = druckVerlust;
        }

        public Volumenstrom Volumenstrom { get; }

        public DruckVerlust DruckVerlust { get; }

        public static bool operator ==(BetriebsPunkt leftSide, BetriebsPunkt rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        public static bool operator !=(BetriebsPunkt leftSide, BetriebsPunkt rightSide)
        {
            return !(leftSide == rightSide);
        }

        public bool Equals(BetriebsPunkt other)
        {
            // Both components are boxed and compared through their object Equals, so the result
            // depends on those types' overrides. Pressure loss is checked only when the flows
            // match.
            if (Volumenstrom.Equals((object)other.Volumenstrom))
            {
                return DruckVerlust.Equals((object)other.DruckVerlust);
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Any other type yields false before the cast, so the cast never throws.
            return obj is BetriebsPunkt && Equals((BetriebsPunkt)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 keeps swapped values distinct, where a plain XOR would not:
                // hashes 1 and 2 give 397^2=399, but 2 and 1 give 794^1=795.
                return (Volumenstrom.GetHashCode() * 397) ^ DruckVerlust.GetHashCode();
            }
        }
    }
}
