/*
 * Holds one row of a table that maps a range of summed flow-path length to an RWert, and renders
 * that range as a label. The upper bound lives in a private field that only SetzeMaximaleLänge
 * writes, and a null upper bound means the range is open above.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Combines RWert with minimum and maximum <see cref="Länge" /> a <see cref="Teilstrecke" />. An
    ///     <see cref="Teilstrecke" /> does not have a maximum limit, in this case maximum is null.
    /// </summary>
    /// <see cref="RWert" />
    /// <see cref="Länge" />
    /// <see cref="Teilstrecke" />
    [Serializable]
    public class FließwegLängeMitRWert
    {
        private Länge? _maximaleLänge;

        public RWert RWert { get; set; }

        public Länge MinimaleLänge { get; set; }

        public Länge? MaximaleLänge => _maximaleLänge;

        public void SetzeMaximaleLänge(Länge? maximaleLänge)
        {
            _maximaleLänge = maximaleLänge;
        }

        public string FließwegLängenBezeichnung
        {
            get
            {
                // With no upper bound, the label shows only the lower limit; for example, a
                // minimum of 10 m gives "∑(l) ≥ 10".
                if (!MaximaleLänge.HasValue)
                {
                    return $"∑(l) ≥ {MinimaleLänge.InMeter}";
                }

                // A zero lower bound with an upper bound of 5 m drops the lower limit and yields
                // "∑(l) < 5"; any other pair shows both limits.
                if (MinimaleLänge == Länge.Zero)
                {
                    return $"∑(l) < {MaximaleLänge.Value.InMeter}";
                }

                return $"{MinimaleLänge.InMeter} ≤ ∑(l) < {MaximaleLänge.Value.InMeter}";
            }
        }

        public override string ToString()
        {
            return $"{FließwegLängenBezeichnung}: {RWert.InHPaProM} hPa/m";
        }
    }
}
