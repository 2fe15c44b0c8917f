/*
 * Works out, for a roof, emergency or yard drain, the share of its drainage area it must carry and
 * the resulting target discharge. For roof drainage objects it also copies the area's pond
 * heights. UpdateFlächeUndSollAbfluss gathers every drain of the same kind in the given sections
 * that names the same area label and looks up that area. It then hands both to
 * TryBerechneEntwässerungsablaufFläche to split the area, asks the rainwater options for the
 * target discharge, and writes all results back onto the drain in place.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class EntwässerungsablaufExtensions
    {
        public static void UpdateFlächeUndSollAbfluss(this Entwässerungsablauf entwässerungsablauf, IEnumerable<Teilstrecke> teilstrecken, IEnumerable<Entwässerungsfläche> alleEntwässerungsflächen, RegenwasserOptionen regenwasserOptionen)
        {
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

            var bezeichnung = entwässerungsablauf.Merkmale.Entwässerungsflächenbezeichnung;
            Entwässerungsablauf[] entwässerndeAbläufe;
            bool istNotentwässerung = false;
            Entwässerungsfläche entwässerungsfläche;
            // Each branch collects drains of the matched drain type that share this drain's area
            // label, then picks the fitting area kind: roof areas for roof and emergency drains,
            // open areas for yard drains. A missing area leaves entwässerungsfläche null instead
            // of throwing. Any other drain type throws NotImplementedException.
            switch (entwässerungsablauf)
            {
                case Dachablauf _:
                    entwässerndeAbläufe = teilstreckenArray
                        .SelectMany(ts => ts.Bauteile
                                            .OfType<Dachablauf>()
                                            .Where(b => b.DachablaufMerkmale.Entwässerungsflächenbezeichnung == bezeichnung))
                                            .Cast<Entwässerungsablauf>()
                                            .ToArray();

                    entwässerungsfläche = alleEntwässerungsflächen.OfType<Dachfläche>().FirstOrDefault(df => df.EindeutigeBezeichnung == bezeichnung);
                    
                    break;
                case Notablauf notablauf:
                    entwässerndeAbläufe = teilstreckenArray
                        .SelectMany(ts => ts.Bauteile
                                          .OfType<Notablauf>()
                                          .Where(b => b.DachablaufMerkmale.Entwässerungsflächenbezeichnung == bezeichnung))
                                          .Cast<Entwässerungsablauf>()
                                          .ToArray();

                    // A value set on the emergency drain itself wins; the global option decides
                    // only when that value is null.
                    istNotentwässerung = notablauf.Merkmale.IstNotentwässerungsSchutz ?? regenwasserOptionen.IstNotentwässerungsSchutz;

                    entwässerungsfläche = alleEntwässerungsflächen.OfType<Dachfläche>().FirstOrDefault(df => df.EindeutigeBezeichnung == bezeichnung);
                    break;
                case Hofablauf _:
                    entwässerndeAbläufe = teilstreckenArray
                        .SelectMany(ts => ts.Bauteile
                                          .OfType<Hofablauf>()
                                          .Where(b => b.Merkmale.Entwässerungsflächenbezeichnung == bezeichnung))
                                          .Cast<Entwässerungsablauf>()
                                          .ToArray();
                    entwässerungsfläche = alleEntwässerungsflächen.OfType<Freifläche>().FirstOrDefault(df => df.EindeutigeBezeichnung == bezeichnung);
                    break;
                default:
                    throw new System.NotImplementedException("UpdateFlächeUndSollAbfluss wird für den Typ '" + entwässerungsablauf.GetType().Name + "' noch nicht unterstützt.");
            }

            entwässerungsablauf.BerechneteZuEntwässerndeFläche = TryBerechneEntwässerungsablaufFläche(entwässerndeAbläufe, entwässerungsablauf, entwässerungsfläche);

            // Without an area value or an area record, the target discharge is set to null, so no
            // value from an earlier call remains.
            if (entwässerungsablauf.ZuEntwässerndeFläche == null || entwässerungsfläche == null)
            {
                entwässerungsablauf.BerechneterSollabflussNachFläche = null;
            }
            else
            {
                entwässerungsablauf.BerechneterSollabflussNachFläche = regenwasserOptionen.BerechneSollabflussNachFläche(entwässerungsablauf, entwässerungsablauf.ZuEntwässerndeFläche.Value, entwässerungsfläche.AbflussBeiwertId, istNotentwässerung);
            }

            // If the matched area is not a roof area or was not found, the pond heights are set to
            // null.
            if (entwässerungsablauf is DachEntwässerungsObjekt dachEntwässerungsObjekt)
            {
                var dachfläche = entwässerungsfläche as Dachfläche;
                dachEntwässerungsObjekt.StauhöheNormal = dachfläche?.StauhöheNormal;

                if (dachEntwässerungsObjekt is Notablauf notablauf)
                {
                    notablauf.StauhöheNotentwässerung = dachfläche?.StauhöheNotentwässerung;
                }
            }
        }

        /// <summary>
        /// Returns null when this drain has a fixed area of its own or the area record has no area,
        /// so only drains without a fixed value get a computed share. The area left after
        /// subtracting all fixed values is split evenly among the drains without one. For example,
        /// a 100 m² roof with four drains, one fixed at 40 m², gives (100 − 40) / 3 = 20 m² each.
        /// If the fixed values reach or exceed the area, the share is Fläche.Zero.
        /// </summary>
        private static Fläche? TryBerechneEntwässerungsablaufFläche(
            Entwässerungsablauf[] entwässerndeAbläufe,
            Entwässerungsablauf entwässerungsAblauf,
            Entwässerungsfläche entwässerungsfläche)
        {
            if (entwässerungsAblauf.Merkmale.FestgelegteZuEntwässerndeFläche != null)
            {
                return null;
            }

            var fläche = entwässerungsfläche?.Fläche;

            if (fläche == null)
            {
                return null;
            }

            var entwässerungsAblaufMitFlächeVorgegeben = entwässerndeAbläufe.Where(da => da.Merkmale.FestgelegteZuEntwässerndeFläche != null).ToArray();

            var entwässerungsAblaufOhneVorgabe = entwässerndeAbläufe.Length - entwässerungsAblaufMitFlächeVorgegeben.Length;

            var flächeVorgegeben = entwässerungsAblaufMitFlächeVorgegeben.Sum(da => da.Merkmale.FestgelegteZuEntwässerndeFläche.Value);

            return flächeVorgegeben < fläche ? (fläche.Value - flächeVorgegeben) / entwässerungsAblaufOhneVorgabe : Fläche.Zero;
        }
    }
}
