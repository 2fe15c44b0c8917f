/*
 * Pairs a product sequence with a pipe symbol id for display and comparison. Equality and hashing
 * depend only on the sequence's Id. Two instances with different symbol ids but the same sequence
 * therefore count as equal. The settable RohrSymbolId can change without moving an instance within
 * a dictionary or set.
 */
using System.Diagnostics;
using Talrovel.Material.ProductSeries.Contracts;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    [DebuggerDisplay("DisplayName={" + nameof(Rohrfolge) + "." + nameof(IProduktfolge.Name) + "}")]
    public class RohrfolgeMitRohrSymbol
    {
        public string RohrSymbolId { get; set; }

        public IProduktfolge Rohrfolge { get; }

        public RohrfolgeMitRohrSymbol(string rohrSymbolId, IProduktfolge rohrfolge)
        {
            RohrSymbolId = rohrSymbolId;
            Rohrfolge = rohrfolge;
        }

        public string DisplayName
        {
            get
            {
                return $"{Rohrfolge.Name}";
            }
        }

        protected bool Equals(RohrfolgeMitRohrSymbol other)
        {
            return Rohrfolge.Id == other.Rohrfolge.Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact runtime type match is required, so a derived instance never equals a base
            // instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((RohrfolgeMitRohrSymbol) obj);
        }

        public override int GetHashCode()
        {
            return Rohrfolge.Id.GetHashCode();
        }

        public static bool operator ==(RohrfolgeMitRohrSymbol left, RohrfolgeMitRohrSymbol right)
        {
            // Resolves to the static object.Equals, which handles null operands before it
            // delegates to the override.
            return Equals(left, right);
        }

        public static bool operator !=(RohrfolgeMitRohrSymbol left, RohrfolgeMitRohrSymbol right)
        {
            return !Equals(left, right);
        }
    }
}
