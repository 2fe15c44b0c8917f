/*
 * Key for adapter cache entries. It holds both connections, the permission flags, the optional
 * widened nominal-size range and a links string, and compares all of them by value so that equal
 * searches reach the same entry.
 */
using System;
using System.Diagnostics;

namespace Talrovel.Core.Produktdaten.Services.Caching
{
    [DebuggerDisplay("Anschluss1: {Anschluss1}, Anschluss2: {Anschluss2}, ErlaubeNippNipp: {ErlaubeNippNipp},  ErlaubeMuffMuff: {ErlaubeMuffMuff}, ErlaubeDnErweiterung {ErlaubeDnErweiterung}, Kraftschlüssig: {Kraftschlüssig}, ErweiterterDnBereich: {ErweiterterDnBereich}, DatanormLinks: {DatanormLinks}")]
    public class AdapterParameters : IEquatable<AdapterParameters>
    {
        /// <summary>
        /// Connections compare through GeometrieAnschlussDaten's value equality, and DatanormLinks
        /// compares by string content. Order matters: swapping Anschluss1 and Anschluss2 makes a
        /// different key.
        /// </summary>
        public bool Equals(AdapterParameters other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return
                Equals(Anschluss1, other.Anschluss1) &&
                Equals(Anschluss2, other.Anschluss2) &&
                ErlaubeNippNipp == other.ErlaubeNippNipp &&
                ErlaubeMuffMuff == other.ErlaubeMuffMuff &&
                ErlaubeDnErweiterung == other.ErlaubeDnErweiterung &&
                Kraftschlüssig == other.Kraftschlüssig &&
                ErweiterterDnBereich == other.ErweiterterDnBereich &&
                DatanormLinks == other.DatanormLinks;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check stops a subclass instance from equalling a base instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((AdapterParameters)obj);
        }

        /// <summary>
        /// Hashes the same eight members that Equals compares; a member added to one must be added
        /// to the other. Multiplying by 397 mixes each field, and the unchecked block lets overflow
        /// wrap instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = Anschluss1 != null ? Anschluss1.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (Anschluss2 != null ? Anschluss2.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ ErlaubeNippNipp.GetHashCode();
                hashCode = (hashCode * 397) ^ ErlaubeMuffMuff.GetHashCode();
                hashCode = (hashCode * 397) ^ ErlaubeDnErweiterung.GetHashCode();
                hashCode = (hashCode * 397) ^ Kraftschlüssig.GetHashCode();
                hashCode = (hashCode * 397) ^ ErweiterterDnBereich.GetHashCode();
                hashCode = (hashCode * 397) ^ (DatanormLinks != null ? DatanormLinks.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(AdapterParameters left, AdapterParameters right)
        {
            // object.Equals(object, object) handles null on either side before it calls the
            // override, so this operator never calls itself.
            return Equals(left, right);
        }

        public static bool operator !=(AdapterParameters left, AdapterParameters right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// The setters are public, so changing a key after it has been stored changes its hash and
        /// makes it unreachable in any hash-based lookup.
        /// </summary>
        public GeometrieAnschlussDaten Anschluss1 { get; set; }
        public GeometrieAnschlussDaten Anschluss2 { get; set; }
        public bool ErlaubeNippNipp { get; set; }
        public bool ErlaubeMuffMuff { get; set; }
        public bool ErlaubeDnErweiterung { get; set; }
        public bool Kraftschlüssig { get; set; }
        public int? ErweiterterDnBereich { get; set; }
        public string DatanormLinks { get; set; }

        /// <summary>
        /// The parameter order differs from GetAdapters: erlaubeDnErweiterung comes before the Nipp
        /// and Muff flags.
        /// </summary>
        public AdapterParameters(GeometrieAnschlussDaten anschluss1, GeometrieAnschlussDaten anschluss2, bool erlaubeDnErweiterung, bool erlaubeNippNipp, bool erlaubeMuffMuff, bool kraftschlüssig, int? erweiterterDnBereich, string datanormLinks)
        {
            Anschluss1 = anschluss1;
            Anschluss2 = anschluss2;
            ErlaubeDnErweiterung = erlaubeDnErweiterung;
            ErlaubeNippNipp = erlaubeNippNipp;
            ErlaubeMuffMuff = erlaubeMuffMuff;
            Kraftschlüssig = kraftschlüssig;
            ErweiterterDnBereich = erweiterterDnBereich;
            DatanormLinks = datanormLinks;
        }
    }
}
