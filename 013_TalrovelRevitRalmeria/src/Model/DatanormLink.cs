/*
 * A value type pairing a manufacturer id with an article number, compared, hashed and printed by
 * both parts.
 */
using System;

namespace Talrovel.Revit.Ralmeria.Model
{
    [Serializable]
    public class DatanormLink
    {
        public const string NeutraleHerstellerId = "neutral";
        public const string UnbekannteArtikelnummer = "<Unbekannt>";

        public string ArtikelId { get; set; } = string.Empty;
        public string HerstellerId { get; set; } = string.Empty;
        /// <summary>
        /// One shared instance; any link built from the same two constants compares equal to it.
        /// </summary>
        public static DatanormLink Empty { get; } = new DatanormLink(NeutraleHerstellerId, UnbekannteArtikelnummer);

        public DatanormLink()
        {
        }

        public DatanormLink(string herstellerId, string artikelId)
        {
            // Null arguments become empty strings, so hashing, comparing and printing don't meet
            // null from this constructor.
            HerstellerId = herstellerId ?? string.Empty;
            ArtikelId = artikelId ?? string.Empty;
        }

        #region Equals and hash
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // An exact type check means a subclass instance never equals a base instance, so
            // equality stays symmetric.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((DatanormLink)obj);
        }

        public override int GetHashCode()
        {
            // Multiplying by 397 before XOR makes swapped pairs such as ("a","b") and ("b","a")
            // usually hash differently.
            return (HerstellerId.GetHashCode() * 397) ^ ArtikelId.GetHashCode();
        }
        #endregion //EqualsAndHash

        public override string ToString()
        {
            return HerstellerId + "-" + ArtikelId;
        }

        protected bool Equals(DatanormLink other)
        {
            // Case-sensitive ordinal comparison of both parts.
            return HerstellerId.Equals(other.HerstellerId) && ArtikelId.Equals(other.ArtikelId);
        }

        public static bool operator ==(DatanormLink left, DatanormLink right)
        {
            // object.Equals treats two nulls as equal and one null as unequal, then calls the
            // overridden Equals.
            return object.Equals(left, right);
        }

        public static bool operator !=(DatanormLink left, DatanormLink right)
        {
            return !object.Equals(left, right);
        }
    }
}
