/*
 * Holds a supplier id and an article number as a serializable pair with value equality, so links
 * with the same two texts compare equal and hash alike.
 */
using System.Runtime.Serialization;

namespace Talrovel.Common.Domaintypes
{
    [System.Serializable]
    [DataContract]
    public class DatanormLink
    {
        /// <summary>
        /// A shared instance built from the two constants below; its ToString() gives
        /// "neutral-&lt;Unbekannt&gt;".
        /// </summary>
        public static DatanormLink Empty { get; } = new DatanormLink(NeutraleHerstellerId, UnbekannteArtikelnummer);

        public const string NeutraleHerstellerId = "neutral";
        public const string UnbekannteArtikelnummer = "<Unbekannt>";

        [DataMember] public string ArtikelId { get; set; } = string.Empty;

        [DataMember] public string HerstellerId { get; set; } = string.Empty;

        public DatanormLink()
        {
        }

        public DatanormLink(string herstellerId, string artikelId)
        {
            // Null arguments become empty strings, so Equals and GetHashCode, which call methods
            // on both fields, get non-null texts from this constructor.
            HerstellerId = herstellerId ?? string.Empty;
            ArtikelId = artikelId ?? string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((DatanormLink)obj);
        }

        public override int GetHashCode()
        {
            var hashCode = HerstellerId.GetHashCode();
            hashCode = (hashCode * 397) ^ ArtikelId.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            return string.Format("{0}-{1}", HerstellerId, ArtikelId);
        }

        protected bool Equals(DatanormLink other)
        {
            // string.Equals here is ordinal and case-sensitive, so "ABC" and "abc" are different
            // article ids.
            return HerstellerId.Equals(other.HerstellerId) && ArtikelId.Equals(other.ArtikelId);
        }

        public static bool operator ==(DatanormLink left, DatanormLink right)
        {
            // The static object.Equals gives true for two nulls and false when only one is null;
            // otherwise it calls the overridden Equals.
            return Equals(left, right);
        }

        public static bool operator !=(DatanormLink left, DatanormLink right)
        {
            return !Equals(left, right);
        }
    }
}
