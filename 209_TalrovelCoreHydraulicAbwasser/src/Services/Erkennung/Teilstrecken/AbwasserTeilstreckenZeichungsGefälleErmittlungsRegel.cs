/*
 * Works out, for each partial route, the drawn horizontal length and the drawn gradient from its
 * pipe segments, and writes both into the route's wastewater data. Routes that cannot have a
 * gradient get a zero length, except vacuum routes, which are left untouched. For the other
 * routes, MultiZetaWertBauteil parts are dropped first. Only PipeSegment parts then add length and
 * heights, each oriented along the design flow direction.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
    public class AbwasserTeilstreckenZeichungsGefälleErmittlungsRegel
    {
        public void ErmittleZeichungsGefälle(Teilstrecke[] alleTeilstrecken)
        {
            foreach (var teilstrecke in alleTeilstrecken)
            {
                if (!TeilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke))
                {
                    if (!(teilstrecke is VakuumTeilstrecke))
                    {
                        teilstrecke.AuslegungsFall.GetAbwasserDaten().GezeichneteHorizontaleLänge = Länge.Zero;
                    }
                }
                else
                {
                    var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();

                    Länge länge = Länge.Zero;
                    Einbauteil[] relevanteEinbauteile = GetRelevanteEinbauteile(teilstrecke);

                    double? minHeight = null;
                    double? maxHeight = null;

                    foreach (var einbauteil in relevanteEinbauteile)
                    {
                        var orientierung = new EinbauteilOrientierung(einbauteil, teilstrecke.AuslegungsFließrichtung, false);
                        if (!(orientierung.Einbauteil is PipeSegment))
                        {
                            continue;
                        }

                        länge += orientierung.Länge;
                        // While minHeight is still null, each segment's value is taken, so a null
                        // is replaced by the next segment's value; after that, only a smaller
                        // non-null value wins.
                        if (minHeight == null || (orientierung.MinHeight != null && orientierung.MinHeight < minHeight))
                        {
                            minHeight = orientierung.MinHeight;
                        }

                        // Once maxHeight is set, it is replaced only by a strictly larger non-null
                        // MaxHeight; until then, every value is taken, null included.
                        if (maxHeight != null)
                        {
                            if (orientierung.MaxHeight == null ||
                                !(orientierung.MaxHeight > maxHeight))
                            {
                                continue;
                            }
                        }

                        maxHeight = orientierung.MaxHeight;
                    }

                    abwasserDaten.GezeichneteHorizontaleLänge = länge;
                    // The gradient is rise over run: heights 1.5 and 2.0 over 10 m give (2.0 −
                    // 1.5) / 10 = 0.05. If a height is missing but the length is positive, the
                    // previous GezeichnetesGefälle stays unchanged.
                    if (minHeight != null && maxHeight != null && länge > Länge.Zero)
                    {
                        double höhenunterschied = (double) (maxHeight - minHeight);
                        var gefälle = new Verhältnis(höhenunterschied / länge.InMeter);
                        abwasserDaten.GezeichnetesGefälle = gefälle;
                    } else if (länge == Länge.Zero)
                    {
                        // With no pipe length the gradient is set to zero, which also avoids
                        // dividing by zero.
                        abwasserDaten.GezeichnetesGefälle = Verhältnis.Zero;
                    }
                }
            }
        }

        private static Einbauteil[] GetRelevanteEinbauteile(Teilstrecke teilstrecke)
        {
            // Removes MultiZetaWertBauteil parts; the loop then skips every other part that is not
            // a PipeSegment.
            return teilstrecke.Einbauteile.Where(eb => !(eb is MultiZetaWertBauteil)).ToArray();
        }
    }
}
