/*
 * Declares volume-flow calculation for TrinkwasserTeilstrecke objects in two overloads, one for a
 * single section and one for a sequence, sharing usage types, usage units, default usage-type id,
 * factor and hydrant-type limits.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    public interface IVolumenstromBerechnungsRegel
    {
        void BerechneVolumenstrom(TrinkwasserTeilstrecke teilstrecke,
            INutzungsart[] nutzungsarten,
            INutzungseinheit[] nutzungseinheiten,
            string defaultNutzungsartId,
            Verhältnis nutzungsArtenFaktor,
            bool normVolumenströmeVerwenden,
            int maxHydrantenTypS,
            int maxHydrantenTypF);

        /// <summary>
        /// Differs from the single overload by taking a sequence and an extra indicateProgress flag
        /// placed directly before normVolumenströmeVerwenden, so positional callers must keep the
        /// two bools in this order.
        /// </summary>
        void BerechneVolumenstrom(IEnumerable<TrinkwasserTeilstrecke> teilstrecken,
            INutzungsart[] nutzungsarten,
            INutzungseinheit[] nutzungseinheiten,
            string defaultNutzungsartId,
            Verhältnis nutzungsArtenFaktor,
            bool indicateProgress,
            bool normVolumenströmeVerwenden,
            int maxHydrantenTypS,
            int maxHydrantenTypF);
    }
}
