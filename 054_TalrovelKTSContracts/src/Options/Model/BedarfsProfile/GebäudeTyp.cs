/*
 * Base for building types that pairs a name with the label of its reference quantity. Identity
 * rests on Name alone, since equality and the hash code both use it, and a null name hashes to 0.
 */
using System;

namespace Talrovel.KTS.Contracts.Options.Model.BedarfsProfile
{
    [Serializable]
    public abstract class GebäudeTyp : IEquatable<GebäudeTyp>
    {
        protected GebäudeTyp(string name, string bezugsgroesseBezeichnung)
        {
            Name = name;
            BezugsgroesseBezeichnung = bezugsgroesseBezeichnung;
        }

        public string BezugsgroesseBezeichnung { get; }
        public string Name { get; }

        public bool Equals(GebäudeTyp other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Name == other.Name;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact-type check makes Equals(object) and the == operator treat a
            // ReferenzGebäudeTyp and a SonderGebäudeTyp of the same name as different, while the
            // typed Equals above treats them as equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GebäudeTyp)obj);
        }

        public override int GetHashCode()
        {
            return Name?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// object.Equals gives true for two nulls and false for one null before it calls the
        /// virtual Equals.
        /// </summary>
        public static bool operator ==(GebäudeTyp left, GebäudeTyp right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(GebäudeTyp left, GebäudeTyp right)
        {
            return !Equals(left, right);
        }
    }
}
