/*
 * Declares an internal contract with two steps over IPwcPwhEntnahmeFließweg paths: computing a
 * minimum supply pressure for their start components, and correcting that computed value.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    internal interface IMindestVersorgungsdruckErmittlungsRegel
    {
        void BerechneMindestVersorgungsdruckFürAlleStartbauteile
            (IEnumerable<IPwcPwhEntnahmeFließweg> fließwege,
            MindestdruckOptionen versorgungsdruckOptions,
            TrinkwasserDimensionierungsOptionen rWertTabelle);

        /// <summary>
        /// Unlike the first method, this one takes no TrinkwasserDimensionierungsOptionen, only the
        /// flow paths and the MindestdruckOptionen.
        /// </summary>
        void KorrigiereBerechnetenMindestVersorgungsdruckAllerStartBauteile
            (IEnumerable<IPwcPwhEntnahmeFließweg> fließwege,
            MindestdruckOptionen versorgungsdruckOptions);
    }
}
