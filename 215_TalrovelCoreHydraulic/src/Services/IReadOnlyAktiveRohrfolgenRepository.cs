using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services
{
    /// <summary>
    /// Im RunningProject (=ein Projekt, das zur Bearbeitung geladen wurde) gibt es nicht pro Teilstreckentyp (= Bautyp Gebäudepeline) genau einen Folgen-Typ aktiv. Da
    /// gibt zu verschiedenen Produktbereichen verschiedene Rohrfolgen. Daher muss man mit einer aktiven RohrfolgeId arbeiten, die man pro Teilstreckentyp registriert.
    /// Die pro Teilstreckentypen aktiven Rohrfolgen kann man im Projekt einstellen. 
    /// </summary>
    public interface IReadOnlyAktiveRohrfolgenRepository
    {
        /// <summary>
        /// The key is the pair of section type and medium, so the same section type can use
        /// different pipe series per medium.
        /// </summary>
        string GetAktiveRohrFolgeId(TeilstreckenTyp teilstreckenTyp, Medium medium);

    }
}
