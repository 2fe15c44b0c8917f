/*
 * Selects the circulation sizing options that match a circulation system's operating case
 * (Betriebsfall), taking them from the drinking-water sizing options.
 */
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions
{
    public static class TrinkwasserZirkulationsAnlage
    {
        public static ZirkulationsDimensionierungsOptionen GetZirkulationsOptionen(
            this ITrinkwasserZirkulationsAnlage zirkulationsAnlage,
            TrinkwasserDimensionierungsOptionen dimensionierungsOptionen)
        {
            // Only the cold-water case gets the PWC options. Every other operating case, including
            // any value added later, gets the PWH options.
            if (zirkulationsAnlage.ZirkulationsBetriebsFall != BetriebsFall.PwcZirkulation)
            {
                return dimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen;
            }

            return dimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen;
        }
    }
}
