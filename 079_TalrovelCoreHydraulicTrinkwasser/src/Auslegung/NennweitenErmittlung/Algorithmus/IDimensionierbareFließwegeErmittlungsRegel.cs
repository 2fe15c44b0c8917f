/*
 * Declares an internal rule that decides which IDimensionierungsFließweg paths can be sized,
 * working on the shared IterativeDimensionierungsDaten.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    internal interface IDimensionierbareFließwegeErmittlungsRegel
    {
        void Execute(IterativeDimensionierungsDaten dimensionierungsDaten, IEnumerable<IDimensionierungsFließweg> fließwege, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);

        /// <summary>
        /// Handles a single path; the path type carries a settable IstNichtDimensionierbar flag for
        /// this state.
        /// </summary>
        void MarkiereFließwegAlsNichtDimensionierbar(IDimensionierungsFließweg dimensionierungsFließweg, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen);
    }
}
