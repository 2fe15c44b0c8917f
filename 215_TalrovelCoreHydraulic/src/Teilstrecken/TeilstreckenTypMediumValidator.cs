using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Prüft, ob ein <see cref="TeilstreckenTyp"/> für eine Teilstrecke des gegebenen <see cref="Medium"/>s gewählt werden darf:
    /// ein Medium, das erkennbar zu einem anderen Gewerk gehört, schließt die Typen dieses Gewerks aus,
    /// und im Abwasser tragen Sammelmedien keine Lüftungstypen.
    /// </summary>
    public static class TeilstreckenTypMediumValidator
    {
        public static bool IsValidTeilstreckenTyp(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            var istAbwasserMedium = medium.IstAbwasserSammelMedium();
            var istHeizungsMedium = medium.IstHeizungsMedium() || medium.IstKälteMedium();
            var istTrinkwasserMedium = medium.IstKaltesTrinkwasserGewerksMedium() || medium == Medium.TWKalt || medium == Medium.TWWarm;

            if (teilstreckenTyp.IsTrinkwasser())
                return !istAbwasserMedium && !istHeizungsMedium;

            if (teilstreckenTyp.IsHeizung())
                return !istAbwasserMedium && !istTrinkwasserMedium;

            if (teilstreckenTyp.IsAbwasser())
            {
                if (istHeizungsMedium || istTrinkwasserMedium)
                    return false;

                return !istAbwasserMedium || TeilstreckenTyp.IstAbwasserSammelTeilstreckenTyp(teilstreckenTyp);
            }

            return false;
        }
    }
}
