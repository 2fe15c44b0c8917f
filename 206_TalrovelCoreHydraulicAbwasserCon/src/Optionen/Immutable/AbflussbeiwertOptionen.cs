/*
 * Holds one runoff coefficient choice as an immutable value: an id, the coefficient, two flags and
 * a main-group string, all set once in the constructor. The two shorter constructors chain into
 * the full one. Equality and hash code depend on the id alone, so two instances with the same id
 * but different coefficients count as the same entry in sets and dictionaries.
 */
using System;

using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class AbflussbeiwertOptionen
    {
        public AbflussbeiwertOptionen(string spitzenabflussbeiwertId, Verhältnis spitzenabflussbeiwert, bool istStandardAbflussbeiwert, bool istFreiflächenAbflussbeiwert, string beiwertHauptGruppe)
        {
            SpitzenabflussbeiwertId = spitzenabflussbeiwertId;
            Spitzenabflussbeiwert = spitzenabflussbeiwert;
            IstStandardAbflussbeiwert = istStandardAbflussbeiwert;
            IstFreiflächenAbflussbeiwert = istFreiflächenAbflussbeiwert;
            BeiwertHauptGruppe = beiwertHauptGruppe;
        }

        /// <summary>
        /// The three-argument form goes through the four-argument form with false for the free-area
        /// flag, which in turn passes string.Empty as the main group.
        /// </summary>
        public AbflussbeiwertOptionen(string spitzenabflussbeiwertId, Verhältnis spitzenabflussbeiwert, bool istStandardAbflussbeiwert)
            : this(spitzenabflussbeiwertId, spitzenabflussbeiwert, istStandardAbflussbeiwert, false)
        {
        }

        public AbflussbeiwertOptionen(string spitzenabflussbeiwertId, Verhältnis spitzenabflussbeiwert, bool istStandardAbflussbeiwert, bool istFreiflächenAbflussbeiwert)
            : this(spitzenabflussbeiwertId, spitzenabflussbeiwert, istStandardAbflussbeiwert, istFreiflächenAbflussbeiwert, string.Empty)
        {
        }

        public string SpitzenabflussbeiwertId { get; }
        public Verhältnis Spitzenabflussbeiwert { get; }
        public bool IstStandardAbflussbeiwert { get; }
        public bool IstFreiflächenAbflussbeiwert { get; }

        /// <summary>
        /// Gibt die HauptGruppe des eingestellten Abflussbeiwertes zurück.
        /// </summary>
        public string BeiwertHauptGruppe { get; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            var other = obj as AbflussbeiwertOptionen;
            if (other is null)
            {
                return false;
            }

            // Only the id is compared. If this instance's id is null, the call throws
            // NullReferenceException instead of returning false.
            return SpitzenabflussbeiwertId.Equals(other.SpitzenabflussbeiwertId);
        }

        public override string ToString()
        {
            // For example, coefficient 0.9 and id "A" give "Cs 0.90 - A". F2 uses the current
            // culture, so a German culture shows "0,90".
            return $"Cs {Spitzenabflussbeiwert.Value:F2} - {SpitzenabflussbeiwertId}";
        }

        public override int GetHashCode()
        {
            // Uses the same single field as Equals, so equal instances always get equal hash
            // codes.
            return SpitzenabflussbeiwertId.GetHashCode();
        }
    }
}
