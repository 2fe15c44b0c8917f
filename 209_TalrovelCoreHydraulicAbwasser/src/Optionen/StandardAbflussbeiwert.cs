/*
 * Holds one standard runoff coefficient entry, with a peak value Cs, a mean value Cm, a
 * surface-kind flag and a main group id. All values are set once in the constructor. Equality and
 * hashing depend on the Id alone.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    public class StandardAbflussbeiwert
    {
        /// <summary>
        /// Id values of the default roof and open-surface entries, for looking those entries up by
        /// Id.
        /// </summary>
        public const string DefaultDachflächenAbflussbeiwertId = "Schrägdach: Metall, Glas, Schiefer, Faserzement";
        public const string DefaultFreiflächenAbflussbeiwertId = "Verkehrsfl.: Betonflächen";

        public string Id { get; }
        public string DisplayName { get; }
        public Verhältnis SpitzenAbflussbeiwertCs { get; }
        public Verhältnis MittlererAbflussbeiwertCm { get; }
        public bool IstFreiflächenWert { get; }
        public int HauptGruppenId { get; }

        public StandardAbflussbeiwert(string id, string displayName, Verhältnis spitzenAbflussbeiwertCs, Verhältnis mittlererAbflussbeiwertCm, bool istFreiflächenWert, int hauptGruppenId)
        {
            Id = id;
            DisplayName = displayName;
            SpitzenAbflussbeiwertCs = spitzenAbflussbeiwertCs;
            MittlererAbflussbeiwertCm = mittlererAbflussbeiwertCm;
            IstFreiflächenWert = istFreiflächenWert;
            HauptGruppenId = hauptGruppenId;
        }

        /// <summary>
        /// Display name and coefficients are ignored, so two entries with the same Id but different
        /// values count as equal.
        /// </summary>
        public override bool Equals(object? obj)
        {
            // Compares against StandardAbflussbeiwert and CustomAbflussbeiwert, by Id.
            if (obj is StandardAbflussbeiwert standard)
            {
                return Id.Equals(standard.Id);
            }

            if (obj is not CustomAbflussbeiwert other)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }

        public override string ToString()
        {
            // F2 formats Cs with two decimals in the current culture; a Cs of 0.9 shows as "Cs
            // 0.90 - " followed by the Id.
            return $"Cs {SpitzenAbflussbeiwertCs.Value:F2} - {Id}";
        }

        public override int GetHashCode()
        {
            // Hashing the Id alone keeps equal entries in the same hash bucket; a null Id throws
            // here because the constructor does not check for it.
            return Id.GetHashCode();
        }
    }
}
