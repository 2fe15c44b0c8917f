/*
 * Builds heating flow paths through the base recognition rule, but replaces the caller's suffix
 * with one taken from the Teilstrecken themselves. A path that passes a HeizungsTstück carrying
 * multi-boiler data gets "_" plus the id of its first Teilstrecke, so otherwise equal paths stay
 * distinct; every other path gets a null suffix.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Fließwege
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Core.Hydraulic.Fließwege;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
    using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
    using Talrovel.Core.Hydraulic.Teilstrecken;

    public class HeizungsFließwegeErkennungsRegel : FließwegeErkennungsRegel
    {
        public HeizungsFließwegeErkennungsRegel(HeizungsTeilstreckenKettenErkennungsRegel kettenErkennungsRegel)
            : base(kettenErkennungsRegel)
        {
        }

        public override GesamtFließweg ErzeugeGesamtFließweg(IEnumerable<Teilstrecke> teilstrecken, string suffix)
        {
            // Materialised once because the suffix check and the base call both enumerate the
            // sequence.
            Teilstrecke[] teilstreckeArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            // The suffix argument is ignored; only the derived suffix reaches the base.
            return base.ErzeugeGesamtFließweg(teilstreckeArray, TryCreateFließwegIdSuffix(teilstreckeArray));
        }

        public static string TryCreateFließwegIdSuffix(IEnumerable<Teilstrecke> teilstrecken)
        {
            Teilstrecke[] teilstreckeArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            // On an empty sequence Any returns false, so First is never reached and the result is
            // null.
            return teilstreckeArray.Any(ts =>
                ts.Bauteile.OfType<HeizungsTstück>()
                    .Any(tstück => tstück.MehrkesselTstückDaten != null))
                       ? "_" + teilstreckeArray.First().TeilstreckenId
                       : null;
        }
    }
}
