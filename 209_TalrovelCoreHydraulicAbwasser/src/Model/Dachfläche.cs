/*
 * Models a roof drainage area with ponding heights for normal and emergency drainage and a maximum
 * permitted ponding height. Equals and GetHashCode use only the unique name, so roofs with the
 * same name count as one in sets and dictionaries. DetailedDachflächenComparer checks the name,
 * effective area, handle, runoff coefficient id and all three ponding heights, so two same-named
 * roofs with changed data can be told apart.
 */
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    [System.Serializable]
    public class Dachfläche : Entwässerungsfläche
    {
        public static readonly Länge DefaultStauhöheFreispiegel = Länge.FromMilliMeter(35);
        public static readonly Länge DefaultStauhöheDruckentwässerung = Länge.FromMilliMeter(55);
        public static readonly Länge DefaultMaximalZulässigeStauhöhe = Länge.FromMilliMeter(100);
        /// <summary>
        /// Null means not set; the getter then returns the 100 mm default, so callers never see
        /// null.
        /// </summary>
        private Länge? _maximalZulässigeStauhöhe;

        /// <summary>
        /// Both ponding heights start at the 35 mm free-surface default.
        /// </summary>
        public Länge StauhöheNormal { get; set; } = DefaultStauhöheFreispiegel;

        public Länge StauhöheNotentwässerung { get; set; } = DefaultStauhöheFreispiegel;

        public Länge MaximalZulässigeStauhöhe
        {
            get => _maximalZulässigeStauhöhe ?? DefaultMaximalZulässigeStauhöhe;
            set => _maximalZulässigeStauhöhe = value;
        }

        public override bool Equals(object obj)
        {
            if (obj is not Dachfläche dachfläche)
            {
                return false;
            }

            // A null EindeutigeBezeichnung on this instance throws NullReferenceException.
            return EindeutigeBezeichnung.Equals(dachfläche.EindeutigeBezeichnung);
        }

        public override int GetHashCode()
        {
            return EindeutigeBezeichnung.GetHashCode();
        }
    }

    public class DetailedDachflächenComparer<T> : IEqualityComparer<T> where T : Dachfläche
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

            // Compares the effective area, which is the fixed area if set and otherwise the drawn
            // one. Roofs whose effective areas match therefore pass this check even if their drawn
            // values differ.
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

            if (obj.StauhöheNormal != other.StauhöheNormal)
            {
                return false;
            }

            if (obj.StauhöheNotentwässerung != other.StauhöheNotentwässerung)
            {
                return false;
            }

            // Goes through the getter, so an unset value and an explicit 100 mm compare as equal.
            if (obj.MaximalZulässigeStauhöhe != other.MaximalZulässigeStauhöhe)
            {
                return false;
            }

            return true;
        }

        public int GetHashCode(T obj)
        {
            // Hashes only the name, which stays consistent with Equals because equal roofs share a
            // name; a null obj throws.
            return obj.GetHashCode();
        }
    }
}
