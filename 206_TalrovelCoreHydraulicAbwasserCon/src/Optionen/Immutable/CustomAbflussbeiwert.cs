/*
 * User-defined runoff coefficient with an id, a coefficient, a mean coefficient Cm, a free-area
 * flag and a numeric main group id. Equality and hash code use Id alone, so the coefficients do
 * not affect comparisons.
 */
using System;

using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable
{
    [Serializable]
    public class CustomAbflussbeiwert
    {
        public CustomAbflussbeiwert(string id, Verhältnis abflussbeiwert, bool istFreiflächenWert, int hauptGruppenId)
            : this(id, abflussbeiwert, abflussbeiwert, istFreiflächenWert, hauptGruppenId)
        {
        }

        public CustomAbflussbeiwert(string id, Verhältnis abflussbeiwert, Verhältnis mittlererAbflussbeiwertCm, bool istFreiflächenWert, int hauptGruppenId)
        {
            Id = id;
            Abflussbeiwert = abflussbeiwert;
            MittlererAbflussbeiwertCm = mittlererAbflussbeiwertCm;
            IstFreiflächenWert = istFreiflächenWert;
            HauptGruppenId = hauptGruppenId;
        }

        public string Id { get; }
        public Verhältnis Abflussbeiwert { get; }

        /// <summary>
        /// Mittlerer Abflussbeiwert bei einer Jährlichkeit von 0,2
        /// </summary>
        public Verhältnis MittlererAbflussbeiwertCm { get; }

        public bool IstFreiflächenWert { get; }
        public int HauptGruppenId { get; }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            var other = obj as CustomAbflussbeiwert;
            if (other is null)
            {
                return false;
            }

            // Throws NullReferenceException if this instance's Id is null.
            return Id.Equals(other.Id);
        }

        public override string ToString()
        {
            // Shows only Abflussbeiwert, so an entry whose Cm differs looks the same here.
            return $"Cs {Abflussbeiwert.Value:F2} - {Id}";
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
