/*
 * Holds the read-only data of one runoff coefficient for display: its id, name, peak and mean
 * coefficients, two flags, and its main-group id and name, all set once in the constructor.
 * Equality and hash code depend only on Id. Two instances with the same Id but different values
 * therefore count as the same entry in sets and dictionaries.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    /// Viewmodel für die Darstellung von Abflussbeiwert-Details
    /// </summary>
    public class AbflussbeiwertDetails
    {
        public string Id { get; }
        public string Name { get; }
        public Verhältnis SpitzenAbflussbeiwertCs { get; }
        public Verhältnis MittlererAbflussbeiwertCm { get; }
        public bool IstFreiflächenWert { get; }
        public int HauptGruppenId { get; }
        public bool IstStandardWert { get; }
        public string HauptGruppenName { get; }

        public AbflussbeiwertDetails(
            string id,
            string name,
            Verhältnis spitzenAbflussbeiwertCs,
            Verhältnis mittlererAbflussbeiwertCm,
            bool istFreiflächenWert,
            int hauptGruppenId,
            bool istStandardWert,
            string hauptGruppenName)
        {
            Id = id;
            Name = name;
            SpitzenAbflussbeiwertCs = spitzenAbflussbeiwertCs;
            MittlererAbflussbeiwertCm = mittlererAbflussbeiwertCm;
            IstFreiflächenWert = istFreiflächenWert;
            HauptGruppenId = hauptGruppenId;
            IstStandardWert = istStandardWert;
            HauptGruppenName = hauptGruppenName;
        }

        /// <summary>
        /// Only the Id strings are compared, case-sensitively and ordinally. Null or an object of
        /// another type yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as AbflussbeiwertDetails;
            if (other == null)
                return false;

            return this.Id.Equals(other.Id);
        }

        public override string ToString()
        {
            // For example, a peak coefficient Value of 0.9 and Id "X" give "Cs 0.90 - X". The
            // decimal separator follows the current culture.
            return string.Format("Cs {0:F2} - {1}", SpitzenAbflussbeiwertCs.Value, Id);
        }

        public override int GetHashCode()
        {
            // Built from Id alone so that it agrees with Equals.
            return Id.GetHashCode();
        }
    }


}
