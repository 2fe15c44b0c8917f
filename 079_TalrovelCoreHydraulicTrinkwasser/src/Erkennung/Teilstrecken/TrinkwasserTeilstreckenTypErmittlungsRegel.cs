/*
 * Assigns drinking-water section types over chains of sections. Sections with an external
 * constant-pressure medium are marked unknown and removed, and the rest is handed to the base
 * rule, which calls the overrides here. Single feeds are found by walking each chain back from its
 * end. Floor distribution lines come from counting, for every section, how many chains carry a
 * shut-off downstream of it. Inliner runs are then typed per medium and overwrite earlier results
 * for the sections they cover.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken
{
    public class TrinkwasserTeilstreckenTypErmittlungsRegel : FluidTeilstreckenTypErmittlungsRegel
    {
        /// <summary>
        /// Read by ErkenneInlinerTeilstrecken for exactly the four media passed to it, so each of
        /// them needs an entry here or the lookup throws.
        /// </summary>
        readonly Dictionary<Medium, TeilstreckenTyp.Trinkwasser> _mediumToInlinerTeilstreckenTyp = new Dictionary<Medium, TeilstreckenTyp.Trinkwasser>
                                                                                                   {
                                                                                                       {Medium.PWH, TeilstreckenTyp.Trinkwasser.InlinerAußenrohr},
                                                                                                       {Medium.PWH_C, TeilstreckenTyp.Trinkwasser.InlinerInnenrohr},
                                                                                                       {Medium.PWC, TeilstreckenTyp.Trinkwasser.InlinerAußenrohr},
                                                                                                       {Medium.KaltwasserZirkulation, TeilstreckenTyp.Trinkwasser.InlinerInnenrohr}
                                                                                                   };


        protected override TeilstreckenTyp StockwerksLeitungsTyp { get { return TeilstreckenTyp.Trinkwasser.StockwerksLeitung; } }
        protected override TeilstreckenTyp SteigOderFallLeitungsTyp { get { return TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung; } }
        protected override TeilstreckenTyp VerteilungsLeitungsTyp { get { return TeilstreckenTyp.Trinkwasser.VerteilungsLeitung; } }

        public override void ErkenneTeilstreckenTypen(IEnumerable<ITeilstreckenKette> teilstreckenKetten, IEnumerable<Teilstrecke> alleTeilstrecken)
        {
            // A chain is dropped when its last section has the external constant-pressure medium;
            // Last() throws for a chain without sections.
            ITeilstreckenKette[] teilstreckenKettenArray = (from kette in teilstreckenKetten where kette.Teilstrecken.Last().Medium != Medium.WasserKonstant select kette).ToArray();

            // Reuses the caller's array instead of copying it.
            Teilstrecke[] alleTeilstreckenArray = alleTeilstrecken as Teilstrecke[] ?? alleTeilstrecken.ToArray();
            Teilstrecke[] fremdkaltwasserTeilstrecken = alleTeilstreckenArray.Where(ts => ts.Medium == Medium.WasserKonstant).ToArray();
            foreach (Teilstrecke fremdkaltwasserTeilstrecke in fremdkaltwasserTeilstrecken)
            {
                fremdkaltwasserTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Trinkwasser.UnbekannteLeitung;
            }

            // Except compares by the sections' own equality and drops duplicates, so the base rule
            // sees each remaining section once.
            Teilstrecke[] teilstreckenAhneinFremdkaltwasser = alleTeilstreckenArray.Except(fremdkaltwasserTeilstrecken).ToArray();
            base.ErkenneTeilstreckenTypen(teilstreckenKettenArray, teilstreckenAhneinFremdkaltwasser);
        }

        protected override void ErkenneStartleitungsTyp(Teilstrecke teilstrecke)
        {
            // Sections that fail this test keep the type they already have.
            if (teilstrecke.Bauteile.OfType<IStartBauteil>().Any() && teilstrecke.Medium == Medium.PWC)
            {
                teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Trinkwasser.HausanschlussLeitung;
            }
        }

        /// <summary>
        /// Walks each chain from its end towards its start. Example: chain [riser, floor A, floor B
        /// with one fixture]. B becomes a single feed. A also becomes one if its outlet joins
        /// exactly one connection. The riser is skipped.
        /// </summary>
        protected override void ErkenneEinzelZuleitungen(IEnumerable<ITeilstreckenKette> teilstreckenketten)
        {
            foreach (ITeilstreckenKette teilstreckenkette in teilstreckenketten)
            {
                Teilstrecke[] teilstreckenArray = teilstreckenkette.Teilstrecken.ToArray();
                int teilstreckenAnzahl = teilstreckenkette.Teilstrecken.Count();
                for (int i = teilstreckenAnzahl - 1; i >= 0; i--)
                {
                    Teilstrecke teilstrecke = teilstreckenArray[i];
                    if (teilstrecke.Medium == Medium.PWH_C || teilstrecke.Medium == Medium.KaltwasserZirkulation) { continue; }
                    // Non-floor sections are skipped with continue, so the walk goes on past them.
                    // If the last section is skipped, earlier floor sections are judged only by
                    // their outlet connections.
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Trinkwasser.StockwerksLeitung) { continue; }
                    if (i == teilstreckenAnzahl - 1)
                    {
                        // SingleOrDefault throws when the last section holds more than one single
                        // consumer. No consumer, or a pressure-regulating one, ends the walk for
                        // this chain.
                        IEinzelVerbraucher verbraucher = teilstrecke.Einbauteile.OfType<IEinzelVerbraucher>().SingleOrDefault();
                        if (verbraucher == null || verbraucher is IDruckRegulierungsVerbraucher) { break; }
                        teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Trinkwasser.EinzelZuleitung;
                    }
                    else
                    {
                        // More than one connection at the outlet means a branch, which ends the
                        // walk. Sections further upstream are then never single feeds.
                        int anzahl = teilstrecke.AusgangsAnschluss.AngeschlosseneAnschlüsse.Count();
                        if (1 != anzahl) { break; }
                        teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Trinkwasser.EinzelZuleitung;
                    }
                }
            }
        }

        /// <summary>
        /// Counting must finish over all chains before any type is set, because a section's count
        /// gathers contributions from every chain passing through it.
        /// </summary>
        internal void ErkenneStockwerksVerteilungsleitungen(ITeilstreckenKette[] teilstreckenketten)
        {
            Dictionary<Teilstrecke, int> absperrTeilstreckenketteAnzahlVonTeilstrecke = ErmittleAbsperrTeilstreckenkettenAnzahl(teilstreckenketten);
            SetzeStockwerksVerteilungsLeitungsTyp(teilstreckenketten, absperrTeilstreckenketteAnzahlVonTeilstrecke);
        }

        /// <summary>
        /// Returns, per section, a count that is raised by each chain in which the section lies
        /// upstream of a shut-off or regulating valve. Example: chains [S1, S2, S3 with valve] and
        /// [S1, S2, S4 with valve] give S3 and S4 0, and S1 and S2 2.
        /// </summary>
        internal Dictionary<Teilstrecke, int> ErmittleAbsperrTeilstreckenkettenAnzahl(IEnumerable<ITeilstreckenKette> teilstreckenketten)
        {
            Dictionary<Teilstrecke, int> absperrTeilstreckenketteAnzahlVonTeilstrecke = new Dictionary<Teilstrecke, int>();
            foreach (ITeilstreckenKette teilstreckenkette in teilstreckenketten)
            {
                AktualisiereAbsperrTeilstreckenkettenAnzahlFürTeilstreckenVonTeilstreckenkette(absperrTeilstreckenketteAnzahlVonTeilstrecke, teilstreckenkette);
            }
            return absperrTeilstreckenketteAnzahlVonTeilstrecke;
        }

        void AktualisiereAbsperrTeilstreckenkettenAnzahlFürTeilstreckenVonTeilstreckenkette(Dictionary<Teilstrecke, int> absperrTeilstreckenketteAnzahlVonTeilstrecke, ITeilstreckenKette teilstreckenkette)
        {
            bool teilstreckenketteEnthältAbsperrung = false;
            Teilstrecke[] teilstreckenArray = teilstreckenkette.Teilstrecken.ToArray();
            int teilstreckenAnzahl = teilstreckenArray.Length;
            int? anzahlVorherigerTeilstrecke = null;
            for (int i = teilstreckenAnzahl - 1; i >= 0; i--)
            {
                Teilstrecke teilstrecke = teilstreckenArray[i];
                AktualisiereAbsperrTeilstreckenkettenAnzahlFürTeilstrecke(absperrTeilstreckenketteAnzahlVonTeilstrecke, teilstrecke, ref teilstreckenketteEnthältAbsperrung);

                if (anzahlVorherigerTeilstrecke.HasValue)
                {
                    // Carries the largest count seen so far towards the chain's start. Counts
                    // therefore never decrease going upstream within the chain.
                    anzahlVorherigerTeilstrecke = Math.Max(anzahlVorherigerTeilstrecke.Value, absperrTeilstreckenketteAnzahlVonTeilstrecke[teilstrecke]);
                    absperrTeilstreckenketteAnzahlVonTeilstrecke[teilstrecke] = anzahlVorherigerTeilstrecke.Value;
                }
                else
                {
                    anzahlVorherigerTeilstrecke = absperrTeilstreckenketteAnzahlVonTeilstrecke[teilstrecke];
                }
            }
        }

        void AktualisiereAbsperrTeilstreckenkettenAnzahlFürTeilstrecke(Dictionary<Teilstrecke, int> absperrTeilstreckenketteAnzahlVonTeilstrecke, Teilstrecke teilstrecke, ref bool teilstreckenketteEnthältAbsperrung)
        {
            int anzahl;
            // Until this chain's valve is found, only a section's first visit adds it with 0. The
            // valve check also runs only on that first visit. The valve section itself stays at 0;
            // only sections upstream of it are incremented.
            if (!teilstreckenketteEnthältAbsperrung)
            {
                if (!absperrTeilstreckenketteAnzahlVonTeilstrecke.TryGetValue(teilstrecke, out anzahl))
                {
                    absperrTeilstreckenketteAnzahlVonTeilstrecke.Add(teilstrecke, 0);
                    if (teilstrecke.Einbauteile.OfType<IManuellesAbsperrBauteil>().Any()
                        || teilstrecke.Einbauteile.OfType<RegulierVentil>().Any())
                    {
                        teilstreckenketteEnthältAbsperrung = true;
                    }
                }
            }
            else
            {
                if (absperrTeilstreckenketteAnzahlVonTeilstrecke.TryGetValue(teilstrecke, out anzahl))
                {
                    absperrTeilstreckenketteAnzahlVonTeilstrecke[teilstrecke] = anzahl + 1;
                }
                else
                {
                    absperrTeilstreckenketteAnzahlVonTeilstrecke.Add(teilstrecke, 1);
                }
            }
        }

        void SetzeStockwerksVerteilungsLeitungsTyp(IEnumerable<ITeilstreckenKette> teilstreckenketten, Dictionary<Teilstrecke, int> absperrTeilstreckenketteAnzahlVonTeilstrecke)
        {
            foreach (ITeilstreckenKette teilstreckenkette in teilstreckenketten)
            {
                bool steigleitungErreicht = false;
                foreach (Teilstrecke teilstrecke in teilstreckenkette.Teilstrecken)
                {
                    // Only floor lines after the first riser in chain order are considered.
                    // Sections without a count, or with a count of 1 or less, keep their type.
                    if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == SteigOderFallLeitungsTyp)
                    {
                        steigleitungErreicht = true;
                    }
                    else if (steigleitungErreicht && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung == StockwerksLeitungsTyp)
                    {
                        int anzahl;
                        if (absperrTeilstreckenketteAnzahlVonTeilstrecke.TryGetValue(teilstrecke, out anzahl) && anzahl > 1)
                        {
                            teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Trinkwasser.StockwerksVerteilungsLeitung;
                        }
                    }
                }
            }
        }

        public override void ErkenneSonstigeLeitungsTypen(ITeilstreckenKette[] teilstreckenKettenArray, Teilstrecke[] alleTeilstrecken)
        {
            // The floor distribution pass runs first, so inliner typing afterwards overwrites it
            // wherever both apply.
            ErkenneStockwerksVerteilungsleitungen(teilstreckenKettenArray);
            ErkenneInlinerTeilstrecken(teilstreckenKettenArray, Medium.PWH);
            ErkenneInlinerTeilstrecken(teilstreckenKettenArray, Medium.PWH_C);
            ErkenneInlinerTeilstrecken(teilstreckenKettenArray, Medium.PWC);
            ErkenneInlinerTeilstrecken(teilstreckenKettenArray, Medium.KaltwasserZirkulation);
        }

        /// <summary>
        /// Within the chain's sections of one medium, a run starts at a section holding an inliner
        /// foot segment and ends at a section holding a part whose parent is an inliner head. The
        /// whole run is then typed. A run without a head is never typed.
        /// </summary>
        void ErkenneInlinerTeilstrecken(ITeilstreckenKette[] teilstreckenKettenArray, Medium medium)
        {
            foreach (ITeilstreckenKette teilstreckenkette in teilstreckenKettenArray)
            {
                List<Teilstrecke> inlinerTeilstreckenListe = new List<Teilstrecke>();
                bool erwarteteAbschnittKette = false;
                foreach (Teilstrecke teilstrecke in teilstreckenkette.Teilstrecken.Where(ts=>ts.Medium==medium))
                {
                    if (!erwarteteAbschnittKette && teilstrecke.Einbauteile.OfType<InlinerFußBauteilSegment>().Any())
                    {
                        erwarteteAbschnittKette = true;
                        inlinerTeilstreckenListe.Add(teilstrecke);
                    }

                    if (erwarteteAbschnittKette)
                    {
                        if (!inlinerTeilstreckenListe.Contains(teilstrecke))
                        {
                            inlinerTeilstreckenListe.Add(teilstrecke);
                        }

                        // The cast requires every installed part to be a RohrnetzBauteil. A
                        // section holding both foot and head forms a run of its own.
                        if (teilstrecke.Einbauteile.Select(e => ((RohrnetzBauteil)e).ParentBauteil).OfType<InlinerKopfBauteil>().Any())
                        {
                            foreach (Teilstrecke inlinerTeilstrecke in inlinerTeilstreckenListe)
                            {
                                // The list is not cleared after a run, so a later run in the same
                                // chain assigns the type again to the earlier sections.
                                inlinerTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung = (TeilstreckenTyp)_mediumToInlinerTeilstreckenTyp[medium];
                            }
                            erwarteteAbschnittKette = false;
                        }
                    }
                }
            }
        }
    }

}
