/*
 * Decides whether a downpipe can be sized by the QMax scheme, starting at a segment and walking
 * upstream. The public entry fixes the nominal diameter and starts with zero offset length and
 * zero bends. The private helper then recurses through offset segments, each with exactly one
 * incoming segment, adding up their lengths and bends. It stops at the first downpipe segment,
 * which must carry a detected pipe sequence and a BottomTurnBackFlip part that is not a back-flip.
 * Any other segment type ends the walk with false.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class SuperTubeRohrfolgenErkennungExtensions
    {
        /// <summary>
        /// Gibt zurück, ob die Fallleitung nach MB-QMax-Schema (SuperTube) ausgelegt werden kann.
        /// </summary>
        public static bool ErfülltBedingungenFürSuperTubeQMax(this ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung, Teilstrecke teilstrecke, int? gewünschteRohrNennweite)
        {
            // A null diameter falls back to 90, so callers without a wish are checked against the
            // smaller size and its length limit.
            return superTubeRohrfolgenErkennung.ErfülltBedingungenFürSuperTubeQMaxHelper(
                teilstrecke, 
                gewünschteRohrNennweite ?? 90, 
                Länge.Zero, 
                0);
        }

        /// <summary>
        /// Prüft ob eine Teilstrecke sowie all ihre eingehenden Teilstrecken als SuperTube Fallleitungsprofil für QMax Verfahren in Frage kommen.
        /// 
        /// Es wird außerdem geprüft ob die Verzugslänge oder Anzahl der Umlenkungen zu groß sind.
        /// 
        /// Rekursive Hilfsmethode.
        /// </summary>
        private static bool ErfülltBedingungenFürSuperTubeQMaxHelper(this ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung, Teilstrecke teilstrecke, int gewünschteRohrNennweite, Länge längeVerzug, int umlenkungsAnzahl)
        {
            // Only 90 and 100 pass; the diameter is handed down the recursion unchanged.
            if (!RohrExtensions.WirdNennweiteVonBottomTurnUnterstützt(gewünschteRohrNennweite))
                return false;

            var hatSuperTubeRohrfolge = teilstrecke.HatSuperTubeRohrfolge(superTubeRohrfolgenErkennung);

            // Reaching a downpipe ends the recursion, and it succeeds only if the first
            // BottomTurnBackFlip part exists and IsBackFlip is false.
            if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung)
            {
                if (!hatSuperTubeRohrfolge)
                    return false;

                var bottomTurnBackFlip = teilstrecke.Bauteile.OfType<BottomTurnBackFlip>().FirstOrDefault();

                if (bottomTurnBackFlip == null || bottomTurnBackFlip.IsBackFlip)
                    return false;

                 return true;
            }

            if (teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Fallleitungsverzug)
                return false;

            // Totals cover every offset passed so far, so the limits apply to the whole chain,
            // e.g. offsets of 1 m and 0.5 m count as 1.5 m.
            längeVerzug += teilstrecke.Länge;
            umlenkungsAnzahl += teilstrecke.Merkmale.GetUmlenkungsAnzahl();

            if (gewünschteRohrNennweite <= 90)
            {
                if (längeVerzug > SuperTubeRohrfolgenErkennung.MaxLängeVerzugGeberitSuperTubeDn90)
                    return false;
            }
            else if (gewünschteRohrNennweite <= 100)
            {
                if (längeVerzug > SuperTubeRohrfolgenErkennung.MaxLängeVerzugGeberitSuperTubeDn100)
                    return false;
            }
            else
                return false;

            // A single bend anywhere in the chain rejects it.
            if (umlenkungsAnzahl > 0)
                return false;

            // The walk follows exactly one upstream segment; none or several stop it with false.
            var eingehendeTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.ToArray();
            
            if (eingehendeTeilstrecken.Length != 1)
                return false;

            var eingehendeTeilstrecke = eingehendeTeilstrecken.Single();

            if (!superTubeRohrfolgenErkennung.ErfülltBedingungenFürSuperTubeQMaxHelper(eingehendeTeilstrecke, gewünschteRohrNennweite, längeVerzug, umlenkungsAnzahl))
                return false;

            return true;
        }
    }
}
