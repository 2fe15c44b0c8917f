/*
 * Decides, fitting by fitting along a fluid flow path, whether the current chain of equally
 * oriented fittings ends and a new one begins. OnPrepareSplitOfFließweg must run first: it
 * flattens every relevant fitting's orientation along the whole path into a shared field.
 * PrüfeObNeueKette reads that field when it looks ahead from a horizontal chain. Orientation
 * changes only split a chain once the vertical offset reaches 3.5 m, or a fitting's own offset
 * reaches 0.5 m between vertical types. IstKetteLangGenug also accepts short chains whose leading
 * fittings within the segment reach 0.5 m.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung.Split
{
    public abstract class FluidFließwegSplitRegel : FließwegSplitRegel
    {
        /// <summary>
        /// Erkennt Ketten-Abschnitt erst dann als beendet, wenn der aufsummierte vertikale Versatz mindestens diesen Wert erreicht
        /// </summary>
        public static readonly Länge MindestVertikalerVersatz = Länge.FromMeter(3.5);
        /// <summary>
        /// Mindestens erforderlicher horizontaler Versatz der aktuellen Kette bei Rücklauf-Teilstrecken (außer Heizungs- und Kältemedium), bevor eine neue Kette beginnt.
        /// </summary>
        public static readonly Länge MindestHorizontalerVersatzBeiRücklaufVorSteigung = Länge.FromCm(100);

        /// <summary>
        /// Länge einer Teilstrecke von normalem Material beginnend und endend ab T-Stck oder Armatur oder Bögen in andere Richtung inkl. andere Strecke, die damit startend zu lang wird
        /// </summary>
        public static readonly Länge MindestTeilstreckenLänge = Länge.FromMeter(0.5);

        /// <summary>
        /// Orientations of all relevant fittings in flow order across every segment of the path, so
        /// a check can look beyond the current segment.
        /// </summary>
        private EinbauteilOrientierung[] _alleEinbauteileVonFließweg;

        protected override void OnPrepareSplitOfFließweg(
            Teilstrecke[] teilstreckenInFließrichtung,
            IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung)
        {
            // Indexing the dictionary requires an orientation entry for every relevant fitting of
            // every segment.
            _alleEinbauteileVonFließweg = teilstreckenInFließrichtung.SelectMany(ts => GetRelevanteEinbauteile(ts).Select(eb => einbauteileOrientierung[eb])).ToArray();
        }

        protected override bool PrüfeObNeueKette(
            Teilstrecke teilstrecke,
            EinbauteilOrientierung einbauteilMitOrientierung,
            Einbauteil[] relevanteEinbauteile,
            IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung,
            StreckenOrientierungsTyp aktuellerKettenTyp,
            List<EinbauteilOrientierung> aktuelleListe)
        {
            var istNeueKette = false;
            // A change only counts when the new fitting has a definite orientation, so an
            // undetermined fitting never starts a chain.
            if (aktuellerKettenTyp != einbauteilMitOrientierung.Typ && einbauteilMitOrientierung.Typ != StreckenOrientierungsTyp.Unbestimmt)
            {
                // Drinking-water segments and chains still undetermined are not split here; a
                // missing drawing type is treated as not drinking water.
                if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung?.IsTrinkwasser() != true && aktuellerKettenTyp != StreckenOrientierungsTyp.Unbestimmt)
                {
                    istNeueKette = !einbauteilMitOrientierung.IstFaseAmEndeVonTeilstreckeNachHorizontalemAbschnitt(aktuellerKettenTyp, relevanteEinbauteile);
                }
            }

            if (!istNeueKette)
            {
                return false;
            }

            // Between two vertical types only the new fitting's own offset counts, by magnitude:
            // for example -0.3 m gives 0.3 m, below 0.5 m, so there is no split.
            if (aktuellerKettenTyp.IstVertikalerTyp() && einbauteilMitOrientierung.Typ.IstVertikalerTyp())
            {
                if (Länge.FromMeter(Math.Abs(einbauteilMitOrientierung.VertikalerVersatz.InMeter)) < MindestTeilstreckenLänge)
                {
                    return false;
                }
            }
            else if (aktuellerKettenTyp.IstVertikalerTyp())
            {
                // Walks the current chain backwards from its newest entry until the first
                // horizontal fitting and sums the trailing vertical run. For example, 2 m plus 1 m
                // gives 3 m, below 3.5 m, so there is no split.
                var vertikalerVersatz = aktuelleListe.AsEnumerable().Reverse()
                                                     .TakeWhile(eo => einbauteileOrientierung[eo.Einbauteil].Typ != StreckenOrientierungsTyp.Horizontal)
                                                     .ToArray()
                                                     .Sum(eo => eo.VertikalerVersatz);
                // Descents are flipped positive so they are measured like ascents.
                if (vertikalerVersatz < Länge.Zero)
                {
                    vertikalerVersatz = Länge.FromMeter(-vertikalerVersatz.InMeter);
                }
                if (vertikalerVersatz < MindestVertikalerVersatz)
                {
                    return false;
                }
            }
            else
            {
                // The chain is horizontal, so this looks ahead from the new fitting itself up to
                // the next horizontal fitting on the whole path. If the fitting is not found, the
                // sum is zero and no split occurs.
                var vertikalerVersatz = _alleEinbauteileVonFließweg.SkipWhile(eo => eo != einbauteilMitOrientierung)
                                                                   .TakeWhile(eo => eo.Typ != StreckenOrientierungsTyp.Horizontal)
                                                                   .ToArray()
                                                                   .Sum(eo => eo.VertikalerVersatz);
                if (vertikalerVersatz < Länge.Zero)
                {
                    vertikalerVersatz = Länge.FromMeter(-vertikalerVersatz.InMeter);
                }

                if (vertikalerVersatz < MindestVertikalerVersatz)
                {
                    return false;
                }

                // Return segments other than heating or cooling media also need the current chain
                // to have run at least 1 m horizontally. For example, 0.6 m means no split.
                if (teilstrecke.IstRücklaufTeilstrecke() && !teilstrecke.Medium.IstHeizungsMedium() && !teilstrecke.Medium.IstKälteMedium())
                {
                    var horizontalerVersatz = aktuelleListe.Sum(eo => eo.HorizontalerVersatz);
                    if (horizontalerVersatz < MindestHorizontalerVersatzBeiRücklaufVorSteigung)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        protected override bool IstKetteLangGenug(
            Teilstrecke teilstrecke,
            IEnumerable<EinbauteilOrientierung> einbauteile)
        {
            // Materializes the input once so the base check and the summing below do not enumerate
            // it twice.
            var einbauteileArray = einbauteile as EinbauteilOrientierung[] ?? einbauteile.ToArray();
            if (base.IstKetteLangGenug(teilstrecke, einbauteileArray))
            {
                return true;
            }

            var teilstreckenEinbauteile = new HashSet<Einbauteil>(teilstrecke.Einbauteile);

            // TakeWhile stops at the first fitting outside this segment, so only the leading part
            // counts. For example, 0.3 m plus 0.25 m gives 0.55 m, which reaches 0.5 m.
            if (einbauteileArray.TakeWhile(eb => teilstreckenEinbauteile.Contains(eb.Einbauteil)).Sum(eb => eb.Länge) >= MindestTeilstreckenLänge)
            {
                return true;
            }

            return false;
        }
    }
}
