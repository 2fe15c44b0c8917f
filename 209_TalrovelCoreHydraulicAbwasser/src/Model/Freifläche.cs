/*
 * Models an open drainage area with slope, an optional damming edge and a flag for harmless
 * flooding. Its maximum ponding height falls back to 100 mm when unset. As for roofs, identity
 * follows only the unique name. DetailedFreiflächenComparer checks the name, effective area,
 * handle, runoff coefficient id and flooding flag.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    using Talrovel.Common;

    using System.Collections.Generic;

    [System.Serializable]
    public class Freifläche : Entwässerungsfläche
    {
        public static readonly Länge DefaultMaximalZulässigeStauhöheAufFreiflächen = Länge.FromMilliMeter(100);
        /// <summary>
        /// Null means not set; the getter then returns the 100 mm default, so callers never see
        /// null.
        /// </summary>
        private Länge? _maximalZulässigeStauhöheAufFreiflächen;

        public bool IstSchadlosÜberflutbar { get; set; }

        /// <summary>
        /// Slope starts at zero, not null, so readers need no null check.
        /// </summary>
        public Verhältnis Gefälle { get; set; } = Verhältnis.Zero;

        public Länge? AufstauKante { get; set; }

        /// <summary>
        ///The maximum permissible water level on open areas
        /// </summary>
        public Länge MaximalZulässigeStauhöheAufFreiflächen
        {
            get => _maximalZulässigeStauhöheAufFreiflächen ?? DefaultMaximalZulässigeStauhöheAufFreiflächen;
            set => _maximalZulässigeStauhöheAufFreiflächen = value;
        }

        public override bool Equals(object obj)
        {
            if (obj is not Freifläche freifläche)
            {
                return false;
            }

            // A null EindeutigeBezeichnung on this instance throws NullReferenceException.
            return EindeutigeBezeichnung.Equals(freifläche.EindeutigeBezeichnung);
        }

        public override int GetHashCode()
        {
            return EindeutigeBezeichnung.GetHashCode();
        }
    }

    public class DetailedFreiflächenComparer<T> : IEqualityComparer<T> where T : Freifläche
    {
        public bool Equals(T obj, T other)
        {
            if (other == obj)
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            if (obj == null)
            {
                return false;
            }

            if (obj.EindeutigeBezeichnung != other.EindeutigeBezeichnung)
            {
                return false;
            }

            // Compares the effective area, i.e. the fixed value if present, else the drawn one.
            if (obj.Fläche != other.Fläche)
            {
                return false;
            }

            if (obj.Handle != other.Handle)
            {
                return false;
            }

            if (obj.AbflussBeiwertId != other.AbflussBeiwertId)
            {
                return false;
            }

            // Gefälle, AufstauKante and the maximum ponding height are not compared, so areas
            // differing only in these count as equal here.
            if (obj.IstSchadlosÜberflutbar != other.IstSchadlosÜberflutbar)
            {
                return false;
            }

            return true;
        }

        public int GetHashCode(T obj)
        {
            // Hashes only the name, which is consistent with Equals because equal areas share a
            // name; a null obj throws.
            return obj.GetHashCode();
        }
    }
}
