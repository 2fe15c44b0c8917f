/*
 * Binds one HeizungsNetzabschnitt to its RWert and its maximum flow velocity. The three values are
 * set by the constructor and never change, and the class does not check them against each other.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Dimensionierungsvorgaben eines Heizungsnetzabschnitts.
    /// </summary>
    [Serializable]
    public class NetzabschnittOptionen
    {
        public NetzabschnittOptionen(HeizungsNetzabschnitt heizungsNetzabschnitt, RWert rWert, StrömungsGeschwindigkeit maximaleFließgeschwindigkeit)
        {
            HeizungsNetzabschnitt = heizungsNetzabschnitt;
            RWert = rWert;
            MaximaleFließgeschwindigkeit = maximaleFließgeschwindigkeit;
        }

        public HeizungsNetzabschnitt HeizungsNetzabschnitt { get; }
        public RWert RWert { get; }
        public StrömungsGeschwindigkeit MaximaleFließgeschwindigkeit { get; }
    }
}
