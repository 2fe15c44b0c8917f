/*
 * Heating variant of FluidTeilstreckenTypErmittlungsRegel. It hands the base class the heating
 * line types and a vertical minimum of 2.4 m, and it marks Teilstrecken with a thermal generator
 * as KesselLeitung. It turns trailing StockwerksLeitung runs of each chain into EinzelZuleitung.
 * It also copies line types from chain Teilstrecken onto outgoing Teilstrecken that belong to no
 * chain. Every step writes Merkmale.TeilstreckenTypAusZeichnung.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken
{
    public class HeizungsTeilstreckenTypErmittlungsRegel : FluidTeilstreckenTypErmittlungsRegel
    {
        /// <summary>
        /// These three overrides only return the heating-specific TeilstreckenTyp constants for
        /// floor, riser/downpipe and distribution lines.
        /// </summary>
        protected override TeilstreckenTyp StockwerksLeitungsTyp
        {
            get { return TeilstreckenTyp.Heizung.StockwerksLeitung; }
        }

        protected override TeilstreckenTyp SteigOderFallLeitungsTyp
        {
            get { return TeilstreckenTyp.Heizung.SteigOderFallLeitung; }
        }

        protected override TeilstreckenTyp VerteilungsLeitungsTyp
        {
            get { return TeilstreckenTyp.Heizung.VerteilungsLeitung; }
        }

        /// <summary>
        /// Fixed at 2.4 m for heating.
        /// </summary>
        public override Länge VertikalAusreichendesMinimum
        {
            get { return Länge.FromMeter(2.4); }
        }

        /// <summary>
        /// Only sets KesselLeitung when at least one IThermischerErzeuger is found; otherwise the
        /// existing type is kept.
        /// </summary>
        protected override void ErkenneStartleitungsTyp(Teilstrecke teilstrecke)
        {
            if (teilstrecke.GetThermischeErzeugerBauteile<IThermischerErzeuger>().Any())
            {
                teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Heizung.KesselLeitung;
            }
        }

        /// <summary>
        /// Walks each chain from its last Teilstrecke backwards. A StockwerksLeitung is converted
        /// while the conditions hold, and the first failed condition ends the walk for that chain.
        /// Teilstrecken of other types are skipped without stopping the walk, and an empty chain is
        /// not processed at all.
        /// </summary>
        protected override void ErkenneEinzelZuleitungen(IEnumerable<ITeilstreckenKette> teilstreckenketten)
        {
            foreach (var teilstreckenkette in teilstreckenketten)
            {
                var teilstreckenArray = teilstreckenkette.Teilstrecken.ToArray();
                var größe = teilstreckenkette.Teilstrecken.Count();
                // Example: a supply chain [VerteilungsLeitung, A, B] with A and B as
                // StockwerksLeitung and a consumer on B. B becomes EinzelZuleitung. A follows only
                // if its output connection has exactly one neighbour. The VerteilungsLeitung is
                // skipped.
                for (int i = größe - 1; i >= 0; i--)
                {
                    var teilstrecke = teilstreckenArray[i];
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == TeilstreckenTyp.Heizung.StockwerksLeitung)
                    {
                        // The final Teilstrecke qualifies only if it ends at a consumer; without
                        // one, nothing in this chain is converted.
                        if (i == größe - 1)
                        {
                            // Nur abschließende Zuleitungen sind eine Zulaufleitung
                            if (teilstrecke.TryGetVerbraucher() == null)
                                break;
                            teilstrecke.Merkmale.TeilstreckenTypAusZeichnung =
                                TeilstreckenTyp.Heizung.EinzelZuleitung;
                        }
                        else if (teilstrecke.Medium.IstVorlaufMedium())
                        {
                            // For supply medium the output connection must have exactly one
                            // connected neighbour; a branch stops the walk.
                            var anzahlFolgeStrecken = teilstrecke.AusgangsAnschluss.AngeschlosseneAnschlüsse.Count();
                            if (1 != anzahlFolgeStrecken)
                                break;

                            teilstrecke.Merkmale.TeilstreckenTypAusZeichnung =
                                TeilstreckenTyp.Heizung.EinzelZuleitung;
                        }
                        else if (teilstrecke.Medium.IstRücklaufMedium())
                        {
                            // For return medium the input connection is checked instead. A
                            // Teilstrecke that is neither supply nor return is left unchanged, and
                            // the walk continues.
                            var anzahlFolgeStrecken = teilstrecke.EingangsAnschluss.AngeschlosseneAnschlüsse.Count();
                            if (1 != anzahlFolgeStrecken)
                                break;

                            teilstrecke.Merkmale.TeilstreckenTypAusZeichnung =
                                TeilstreckenTyp.Heizung.EinzelZuleitung;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Erkennt an stockwerkleitungen angeschlossene Heizungsleitungen
        /// </summary>
        public override void ErkenneSonstigeLeitungsTypen(ITeilstreckenKette[] teilstreckenKettenArray, Teilstrecke[] alleTeilstrecken)
        {
            // Teilstrecken that belong to no chain form the set that receives types. A HashSet
            // keeps the Contains lookups below fast.
            var alleTeilstreckenErkannterKetten = teilstreckenKettenArray.SelectMany(tk => tk.Teilstrecken).Distinct();
            var sonderTeilstrecken =
                new HashSet<Teilstrecke>(alleTeilstrecken.Except(alleTeilstreckenErkannterKetten));

            // zuerst die aus den Ketten auf die sonderketten setzen
            foreach (var teilstreckenkette in teilstreckenKettenArray)
            {
                foreach (var teilstrecke in teilstreckenkette.Teilstrecken)
                {
                    // Only the first outgoing non-chain Teilstrecke is considered. Its type is
                    // replaced only if it is still StockwerksLeitung. For example, a
                    // VerteilungsLeitung feeding such a Teilstrecke S turns S into
                    // VerteilungsLeitung.
                    var abgehendeTeilstreckeMitRichtigemTyp =
                        teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(
                            ts => sonderTeilstrecken.Contains(ts));
                    if (abgehendeTeilstreckeMitRichtigemTyp != null &&
                        abgehendeTeilstreckeMitRichtigemTyp.Merkmale.TeilstreckenTypAusZeichnung ==
                        TeilstreckenTyp.Heizung.StockwerksLeitung)
                    {
                        abgehendeTeilstreckeMitRichtigemTyp.Merkmale.TeilstreckenTypAusZeichnung =
                            teilstrecke.Merkmale.TeilstreckenTypAusZeichnung;
                    }
                }
            }

            // dann die aus den sonderketten auf sich selbst setzen.
            foreach (var sonderTeilstrecke in sonderTeilstrecken)
            {
                // Each non-chain Teilstrecke passes its current type on one step. The set is
                // walked once, in no guaranteed order, so a copied type travels further only if
                // the receiving Teilstrecke is visited later.
                var abgehendeTeilstreckeMitRichtigemTyp =
                    sonderTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(
                        ts => sonderTeilstrecken.Contains(ts));
                if (abgehendeTeilstreckeMitRichtigemTyp != null &&
                    abgehendeTeilstreckeMitRichtigemTyp.Merkmale.TeilstreckenTypAusZeichnung ==
                    TeilstreckenTyp.Heizung.StockwerksLeitung)
                {
                    abgehendeTeilstreckeMitRichtigemTyp.Merkmale.TeilstreckenTypAusZeichnung =
                        sonderTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung;
                }
            }
        }
    }
}
