/*
 * Pairs a pipe-section type, stored as its string value, with the highest flow velocity allowed
 * for it. It also offers two fixed velocity limits of 5 and 2 m/s as shared constants.
 * TrinkwasserDimensionierungsOptionen.GetTeilstreckenOptionen finds an instance by comparing its
 * string with TeilstreckenTyp.WertAlsString.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model.Extensions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    /// <summary>
    /// Optionen für einen Typen von Teilstrecken
    /// </summary>
    [Serializable]
    public class TeilstreckenTypDimensionierungOptionen
    {
        /// <summary>
        /// Lwü - Versorger
        /// </summary>
        public static readonly StrömungsGeschwindigkeit MaximaleLwüVersorgerGeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(5);

        /// <summary>
        /// Maximale Dauerverbrauchergeschwindigkeit in Versorger
        /// </summary>
        public static readonly StrömungsGeschwindigkeit MaximaleDauerVerbraucherStrömungsGeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(2);

        public TeilstreckenTypDimensionierungOptionen(string teilstreckenTypAsString, StrömungsGeschwindigkeit maxFließgeschwindigkeit)
        {
            TeilstreckenTypAsString = teilstreckenTypAsString;
            MaxFließgeschwindigkeit = maxFließgeschwindigkeit;
        }

        /// <summary>
        /// This string must equal TeilstreckenTyp.WertAlsString exactly for the lookup to find the
        /// entry; a mismatch makes First throw there.
        /// </summary>
        public string TeilstreckenTypAsString { get; }

        public StrömungsGeschwindigkeit MaxFließgeschwindigkeit { get; }

        public override string ToString()
        {
            // Example: type "X" with 2.5 m/s prints "X: max 2.5m/s".
            return $"{TeilstreckenTypAsString}: max {MaxFließgeschwindigkeit.InMeterProSec}m/s";
        }
    }
}
