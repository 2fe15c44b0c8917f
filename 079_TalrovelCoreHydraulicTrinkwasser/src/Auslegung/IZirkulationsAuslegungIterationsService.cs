/*
 * Declares the iterative part of the circulation design for one IDruckstufe, working on
 * IterativeDimensionierungsDaten from the nominal-diameter algorithm together with pipe,
 * section-type, drinking-water and usage-factor options.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    public interface IZirkulationsAuslegungIterationsService
    {
        /// <summary>
        /// Returns nothing; it takes RohrOptions and TrinkwasserOptionen, whereas the follow-up
        /// service takes TrinkwasserDimensionierungsOptionen and a rohrfolgeErmittler instead.
        /// </summary>
        void BerechneZirkulationsAuslegungIterativerTeil(
            IDruckstufe druckstufe,
            IterativeDimensionierungsDaten iterativeDimensionierungsDaten,
            RohrOptions rohrOptions,
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
            Verhältnis nutzungsArtenFaktor,
            TrinkwasserOptionen imTrinkwasserOptionen
            );
    }
}
