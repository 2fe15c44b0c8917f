/*
 * Declares volume-flow work on a Ringleitung: turning summed flows per Teilstrecke into detailed
 * results, and checking the ring's flows.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    public interface IRingleitungsVolumenstromBerechnungsRegel
    {
        /// <summary>
        /// Takes a summed Volumenstrom per Teilstrecke and returns ITeilstreckenVolumenstromDetails
        /// keyed by Teilstrecke.
        /// </summary>
        IDictionary<Teilstrecke, ITeilstreckenVolumenstromDetails> BerechneVolumenstrom(
            Ringleitung ringleitung,
            IDictionary<Teilstrecke, Volumenstrom> summenVolumenstromVerteilung,
            Verhältnis nutzungsArtenFaktor,
            int maxHydrantenTypS,
            int maxHydrantenTypF);

        /// <summary>
        /// Needs no flow distribution, only the ring, the usage factor and both hydrant-type
        /// limits, and returns nothing.
        /// </summary>
        void ÜberprüfeVolumenströme(Ringleitung ringleitung, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF);
    }
}
