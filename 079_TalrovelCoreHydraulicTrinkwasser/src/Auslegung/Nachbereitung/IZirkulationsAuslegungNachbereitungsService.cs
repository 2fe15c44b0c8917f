/*
 * Declares the downstream part of the circulation design for one IDruckstufe, using a
 * pipe-sequence finder, section-type options and drinking-water sizing options.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung
{
    public interface IZirkulationsAuslegungNachbereitungsService
    {
        /// <summary>
        /// Takes no IterativeDimensionierungsDaten, unlike the iterative circulation part, and
        /// returns nothing.
        /// </summary>
        void BerechneZirkulationsAuslegungNachgeschalteterTeil(
            IRohrfolgeErmittler rohrfolgeErmittler,
            IDruckstufe druckstufe,
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen
            );
    }
}
