/*
 * Computes the results of a drainage overflow check. Per pipe section, it works out the storage
 * volume left above the effective fill. For each 30-year rain event, it finds the volume that
 * exceeds the full-pipe flow. For each floodable surface, it finds that surface's share of a
 * surface volume and the water height this share produces. The three methods share no state and
 * can be called in any order. Each maps its input, in order, to an array of result items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Überflutungsnachweis
{
    internal static class ÜberflutungsnachweisCalculator
    {
        public static StauraumItem[] GetStauräume(IEnumerable<AbwasserTeilstrecke> stauRaumTeilstrecken, SollFüllungsGradOptionErmittlungsRegel sollFüllungsGradOptionErmittlungsRegel)
        {
            List<StauraumItem> result = new List<StauraumItem>();
            foreach(AbwasserTeilstrecke tstrecke in stauRaumTeilstrecken)
            {
                // The target fill ratio is only passed through to the item; the volume split below
                // depends on the effective fill alone.
                Verhältnis sollFüllungsGrad = sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(tstrecke, null);

                Verhältnis? effektiverFüllungsGrad = tstrecke.AuslegungsFall.GetAbwasserDaten().TryGetEffektiverFüllungsGrad(tstrecke.Rohr);
                // When no effective fill is available, the fill counts as zero, so the whole pipe
                // volume becomes storage and the item records Verhältnis.Zero.
                double fulDeDisopgra = effektiverFüllungsGrad.HasValue ? effektiverFüllungsGrad.Value.Value : 0.0;

                string bezeichnung = "TS " + tstrecke.Merkmale.TeilstreckenNummer;

                Durchmesser d = Durchmesser.FromMilliMeter(tstrecke.Rohr.Nennweite);
                Länge l = tstrecke.Länge;
                Fläche fRohrquerschnitt = d.Querschnitt;
                // Pipe volume is cross-section in m² times length in m. With a fill of 0.5, a
                // total of 0.314 m³ splits into 0.157 m³ used and 0.157 m³ of storage.
                Volumen vGesamt = Volumen.FromM3(fRohrquerschnitt.InM2 * l.InMeter);
                Volumen vNutz = vGesamt * fulDeDisopgra;

                Volumen vStauraum = vGesamt - vNutz;

                result.Add(new StauraumItem(bezeichnung,
                                            tstrecke.Rohr.Nennweite,
                                            l,
                                            vGesamt,
                                            sollFüllungsGrad,
                                            vNutz,
                                            vStauraum,
                                            effektiverFüllungsGrad ?? Verhältnis.Zero));
            }
            return result.ToArray();
        }

        public static RegenereignisItem[] GetRegerereignisse(RegenspendenInfo[] regenspendenInfos, Fläche aGes, Volumenstrom qvoll)
        {
            var result = new List<RegenereignisItem>();
            foreach (var info in regenspendenInfos)
            {
                // Events with any other return period are dropped entirely, not zero-filled.
                if (info.Jährlichkeit == 30)
                {
                    var jährlichkeit = info.Jährlichkeit;
                    var regenspende = info.Regenspende;
                    // Dividing m² by 10000 gives hectares. For example, 200 l/(s·ha) over 5000 m²
                    // gives 100 l/s.
                    var qr = Volumenstrom.FromLtrProSek(((regenspende.InLtrProSekHa * aGes.InM2) / 10000));

                    // The factor 0.06 turns l/s into m³ per minute (60 s / 1000 l). For example,
                    // with qr of 100 l/s, qvoll of 60 l/s and 15 minutes, the volume is 40 × 0.06
                    // × 15 = 36 m³.
                    var vRück = Volumen.FromM3((qr - qvoll).InLtrProSek * 0.06 * info.RegendauerInMinuten);
                    // When the full-pipe flow exceeds the runoff, the difference is negative, so
                    // it is clamped to zero.
                    if (vRück < Volumen.Zero)
                        vRück = Volumen.Zero;

                    result.Add(new RegenereignisItem(info.RegendauerInMinuten,
                                                     jährlichkeit,
                                                     regenspende,
                                                     qr,
                                                     vRück));
                }
            }
            return result.ToArray();
        }

        public static EinzelnachweisItem[] GetEinzelNachweise(
         IEnumerable<Freifläche> überflutbareFlächen,
         Fläche afg,
         Volumen vRückOberfläche)
        {
            var result = new List<EinzelnachweisItem>();

            foreach (var flächenNachweis in überflutbareFlächen)
            {
                // A missing area or damming edge counts as zero, and a zero edge selects the
                // even-spread height formula.
                Fläche aE = flächenNachweis.Fläche ?? Fläche.Zero;
                Verhältnis iE = flächenNachweis.Gefälle;
                Länge bü = flächenNachweis.AufstauKante ?? Länge.Zero;
                // The surface volume is shared out by area. For example, aE of 200 m² out of afg
                // of 1000 m² with 50 m³ gives 10 m³. Without an edge this yields 0.05 m of height,
                // and a zero afg divides by zero.
                Volumen vRe = Volumen.FromM3(aE.InM2 / afg.InM2 * vRückOberfläche.InM3);

                // Without a damming edge the water spreads evenly, so height is volume over area.
                // With an edge, the sloped wedge behind it gives h = sqrt(2 * V * slope / edge
                // length). A zero aE in the first branch divides by zero.
                Länge hü = (bü == Länge.Zero) ? Länge.FromMeter(vRe.InM3 / aE.InM2) :
                                                Länge.FromMeter(Math.Sqrt(2 * vRe.InM3 * iE.Value / bü.InMeter));

                result.Add(
                    new EinzelnachweisItem(flächenNachweis.EindeutigeBezeichnung,
                                           aE,
                                           iE,
                                           bü, vRe,
                                           hü));
            }
            return result.ToArray();
        }
    }
}
