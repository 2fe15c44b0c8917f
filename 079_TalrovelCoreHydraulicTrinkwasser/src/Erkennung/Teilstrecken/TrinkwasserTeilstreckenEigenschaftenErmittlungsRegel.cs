/*
 * Assigns temperatures, circulation flags and circulation flow directions to pipe sections grouped
 * in chains, and checks fixed section types against drawn ones. Temperatures are set in a fixed
 * order: each non-flushing chain first gets its cold-water inlet values, coolers then override
 * circulating cold-water sections, flushing lines copy from the section feeding them, and heaters
 * finally override warm-water and circulation sections. Circulation flags are reset from each
 * section's medium, then spread to supply sections by walking each chain against the flow from its
 * return branch, and then to ring mains whose through-section circulates. Circulation flow
 * directions are then corrected on rings and copied from the design case on chain sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Fließwege;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken
{
    /// <summary>
    /// Holds no state; every method works only on the sections, chains and rings passed in and
    /// writes its results back onto those objects.
    /// </summary>
    internal class TrinkwasserTeilstreckenEigenschaftenErmittlungsRegel
    {
        public void SetzeTeilstreckenTemperaturen(IEnumerable<ITeilstreckenKette> teilstreckenKetten,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
        {
            // Materialises the chains once, since every step below enumerates them again.
            var teilstreckenKettenArray = teilstreckenKetten as ITeilstreckenKette[] ?? teilstreckenKetten.ToArray();

            // Order matters: this step gives every non-flushing section a base temperature, the
            // cooler step overrides some of them, the flushing step reads the values set so far,
            // and the heater step runs last so that its values win.
            InitiiereTeilstreckenTemperaturen(teilstreckenKettenArray);

            ÜbernehmeAusgangsTemperaturVonKaltwasserkühler(teilstreckenKettenArray,
                imTrinkwasserDimensionierungsOptionen);
            SetzeSpülLeitungsTemperaturen(teilstreckenKettenArray);
            ÜbernehmeAusgangsTemperaturVonTrinkwasserErwärmer(teilstreckenKettenArray,
                imTrinkwasserDimensionierungsOptionen);
        }

        private void InitiiereTeilstreckenTemperaturen(ITeilstreckenKette[] teilstreckenKettenArray)
        {
            // Chains whose first section is a flushing line are skipped here and handled by
            // SetzeSpülLeitungsTemperaturen. Every chain needs at least one section, because First
            // is called on it.
            var kaltwasserKetten = teilstreckenKettenArray.Where(tk => tk.Teilstrecken.First().Medium != Medium.Spüllauf);
            foreach (var kaltwasserKette in kaltwasserKetten)
            {
                // Uses the first start component found among all components of the chain; if there
                // is none, both temperatures fall back to the defaults below.
                var firstStartBauteil = kaltwasserKette.Teilstrecken.SelectMany(k => k.Bauteile).Distinct()
                    .OfType<IStartBauteil>().FirstOrDefault();

                var eintrittsMerkmale = firstStartBauteil?.Merkmale;

                var kaltwasserWinterTemperatur = eintrittsMerkmale?.EintrittsTemperaturImWinter;
                var kaltwasserSommerTemperature = eintrittsMerkmale?.EintrittsTemperaturImSommer;

                foreach (var teilstrecke in kaltwasserKette.Teilstrecken)
                {
                    // Every section of the chain, warm-water ones included, first gets the winter
                    // inlet temperature; the design temperature starts equal to it.
                    teilstrecke.FluidTemperatur = kaltwasserWinterTemperatur ?? TrinkwasserTeilstreckenExtensions.KaltwasserDefaultTemperaturWinter;
                    teilstrecke.AuslegungsTemperatur = teilstrecke.FluidTemperatur;

                    // Only the three cold-water media also store the summer inlet temperature in
                    // their drinking-water data for the design case.
                    if (teilstrecke.Medium == Medium.PWC || teilstrecke.Medium == Medium.Verteilung || teilstrecke.Medium == Medium.Ku)
                    {
                        var teilstreckenDaten = teilstrecke.AuslegungsFall.GetTrinkwasserDaten();
                        teilstreckenDaten.KaltWasserEintrittsTemperaturSommer = kaltwasserSommerTemperature ??
                                                                               TrinkwasserTeilstreckenExtensions.KaltwasserDefaultTemperaturSommer;
                    }
                }
            }
        }

        private void ÜbernehmeAusgangsTemperaturVonKaltwasserkühler(ITeilstreckenKette[] teilstreckenKettenArray,
            TrinkwasserDimensionierungsOptionen dimensionierungsOptionen)
        {
            foreach (var kette in teilstreckenKettenArray)
            {
                // Picks the handling from the medium of the chain's last section: return chains
                // set their return sections, cold-water chains set their circulating supply;
                // chains ending in any other medium are left unchanged.
                if (kette.Teilstrecken.Last()
                    .Medium == Medium.KaltwasserZirkulation)
                {
                    ÜbernehmeKaltwasserKühlerTemperaturFürRücklaufTeilstrecken(kette, dimensionierungsOptionen);
                }
                else if(kette.Teilstrecken.Last().Medium == Medium.PWC)
                {
                    ÜbernehmeKaltwasserKühlerTemperaturFürVorlaufTeilstrecken(kette, dimensionierungsOptionen);
                }
            }
        }

        private void ÜbernehmeKaltwasserKühlerTemperaturFürVorlaufTeilstrecken(ITeilstreckenKette teilstreckenKette, TrinkwasserDimensionierungsOptionen dimensionierungsOptionen)
        {
            Predicate<Teilstrecke> pwsKaltwasserFließwegFilter = ts => ts.Medium == Medium.PWC;

            // Walks the chain against the flow. The out array is non-null only when the walk
            // stopped at a cooler connection, so a null array or a connection without a cooler
            // ends the method below.
            var zirkulierende = BerechneZirkulierendeVorlaufTeilstrecken(teilstreckenKette.Teilstrecken.Reverse().ToArray(),
                Medium.PWC,
                Medium.KaltwasserZirkulation,
                BetriebsFall.PwcZirkulation, out Teilstrecke[] kühlerRücklaufTeilstrecken);

            var kaltwasserKühler =
                kühlerRücklaufTeilstrecken?.SelectMany(ts => ts.Bauteile.OfType<KaltwasserKühler>()).Distinct().FirstOrDefault();

            if (kaltwasserKühler == null)
            {
                return;
            }

            // Sets the circulating cold-water sections of this chain together with the cold-water
            // sections of the cooler connection. Example: a chain A→B→C where B branches to the
            // return and A meets the cooler connection yields B, A and those connection sections,
            // while C keeps its inlet temperature.
            foreach (var kaltwasserTs in teilstreckenKette.Teilstrecken.Reverse().Where(ts => pwsKaltwasserFließwegFilter(ts) && zirkulierende.Contains(ts)).Concat(kühlerRücklaufTeilstrecken.Where(ts=>ts.Medium == Medium.PWC)).ToArray())
            {
                // The cooler's own supply temperature wins; the circulation default from the
                // options is used only when it has none.
                kaltwasserTs.FluidTemperatur = kaltwasserKühler.Merkmale.VorlaufTemperatur ??
                                                     dimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
                kaltwasserTs.AuslegungsTemperatur = kaltwasserTs.FluidTemperatur;
            }
        }

        private void ÜbernehmeKaltwasserKühlerTemperaturFürRücklaufTeilstrecken(ITeilstreckenKette teilstreckenKette, TrinkwasserDimensionierungsOptionen dimensionierungsOptionen)
        {
            // Collects the distinct coolers on the return sections of the chain; the count decides
            // between an error, no change, or one temperature for all return sections.
            var kaltwasserKühler =
                teilstreckenKette.Teilstrecken.Where(ts => ts.Medium == Medium.KaltwasserZirkulation)
                    .SelectMany(ts => ts.Bauteile.OfType<KaltwasserKühler>()).Distinct().ToArray();

            if (kaltwasserKühler.Length > 1)
            {
                // More than one cooler on a return chain is rejected; the exception names every
                // component of the chain and marks them as not deletable.
                throw new InvalidBauteilException(teilstreckenKette.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct(),
                    DitaTextFactory.EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt())
                {
                    CanDeleteBauteil = false
                };
            }
            else
            {
                var kaltwasserKühlerSingle = kaltwasserKühler.SingleOrDefault();

                if (kaltwasserKühlerSingle == null)
                {
                    return;
                }

                foreach (var rücklaufTs in teilstreckenKette.Teilstrecken.Where(ts => ts.Medium == Medium.KaltwasserZirkulation).ToArray())
                {
                    rücklaufTs.FluidTemperatur = kaltwasserKühlerSingle.Merkmale.VorlaufTemperatur ??
                                                    dimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
                    rücklaufTs.AuslegungsTemperatur = rücklaufTs.FluidTemperatur;
                }
            }
        }

        private void SetzeSpülLeitungsTemperaturen(ITeilstreckenKette[] teilstreckenKettenArray)
        {
            // Only chains starting with a flushing line; their temperatures come from the
            // cold-water section that feeds them, so this must run after the initial and cooler
            // temperatures are set.
            var spülLeitungsKetten = teilstreckenKettenArray.Where(tk => tk.Teilstrecken.First().Medium == Medium.Spüllauf);
            foreach (var spülLeitungsKette in spülLeitungsKetten)
            {
                // The feeding section is looked up at the inlet of the chain's first section.
                var freieStrecke = spülLeitungsKette.Teilstrecken.First();

                var eingehendePwsKaltwasserFließweg = GetEingehendePwcOderPwccTeilstrecke(freieStrecke);

                // Both the design temperature and the summer inlet temperature are copied, so
                // every section of the flushing chain matches the feeding section.
                var temperaturPwcTeilstrecke = eingehendePwsKaltwasserFließweg.AuslegungsTemperatur;
                var pwcTeilstreckenSpulleitungsTemperatur = eingehendePwsKaltwasserFließweg.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer;

                foreach (var teilstrecke in spülLeitungsKette.Teilstrecken)
                {
                    teilstrecke.FluidTemperatur = temperaturPwcTeilstrecke;
                    teilstrecke.AuslegungsTemperatur = teilstrecke.FluidTemperatur;
                    teilstrecke.AuslegungsFall.GetTrinkwasserDaten().KaltWasserEintrittsTemperaturSommer =
                        pwcTeilstreckenSpulleitungsTemperatur;
                }
            }
        }

        private Teilstrecke GetEingehendePwcOderPwccTeilstrecke(Teilstrecke teilstrecke)
        {
            // Incoming sections are those at the inlet node whose own outlet node is that same
            // node object, compared by reference; exactly one is required.
            var eingangsNode = GetEingangsNode(teilstrecke);
            var eingehendeTeilstrecken = eingangsNode.Teilstrecken
                .Where(ts => ReferenceEquals(GetAusgangsNode(ts), eingangsNode)).ToArray();
            if (eingehendeTeilstrecken.Length > 1)
            {
                // Two or more feeding sections are rejected, and the count is put into the
                // message.
                throw new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.PwccRuecklaufZuvieleEingehendeTeilstrecken(eingehendeTeilstrecken.Length.ToString()));
            }

            if (eingehendeTeilstrecken.Length < 1)
            {
                throw new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.PwccRuecklaufFehlendeEingehendeTeilstrecke());
            }

            return eingehendeTeilstrecken[0];
        }

        private ITeilstreckenNode GetAusgangsNode(Teilstrecke teilstrecke)
        {
            // Entgegen means flow runs from EndNode to StartNode, so the outlet is the start node;
            // every other direction counts as StartNode to EndNode.
            if (teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                return teilstrecke.StartNode;
            }
            else
            {
                return teilstrecke.EndNode;
            }
        }

        private ITeilstreckenNode GetEingangsNode(Teilstrecke teilstrecke)
        {
            // Mirror of GetAusgangsNode: against the drawing the inlet is the end node.
            if (teilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                return teilstrecke.EndNode;
            }
            else
            {
                return teilstrecke.StartNode;
            }
        }

        private void ÜbernehmeAusgangsTemperaturVonTrinkwasserErwärmer(ITeilstreckenKette[] teilstreckenKettenArray,
            TrinkwasserDimensionierungsOptionen dimensionierungsOptionen)
        {
            foreach (var tk in teilstreckenKettenArray)
            {
                // Collects the distinct heaters on the warm-water and circulation sections of each
                // chain.
                var trinkwasserErwärmer = tk.Teilstrecken
                    .Where(ts => ts.Medium == Medium.PWH || ts.Medium == Medium.PWH_C)
                    .SelectMany(ts => ts.Bauteile.OfType<ITrinkwasserErwärmer>()).Distinct().ToArray();

                if (trinkwasserErwärmer.Length > 1)
                {
                    // More than one heater on a warm-water chain is rejected, naming all chain
                    // components as not deletable.
                    throw new InvalidBauteilException(tk.Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct(),
                        DitaTextFactory.EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt())
                    {
                        CanDeleteBauteil = false
                    };
                }
                else
                {
                    var trinkwasserErwärmerSingle = trinkwasserErwärmer.SingleOrDefault();

                    if (trinkwasserErwärmerSingle != null)
                    {
                        // All warm-water and circulation sections of the chain get the heater's
                        // supply temperature or the warm-water circulation default from the
                        // options, overwriting the cold-water values set during initialisation.
                        // Chains without a heater keep those values.
                        foreach (var zirkulationsTs in tk.Teilstrecken.Where(ts => ts.Medium == Medium.PWH_C || ts.Medium == Medium.PWH).ToArray())
                        {
                            zirkulationsTs.FluidTemperatur = trinkwasserErwärmerSingle.Merkmale.VorlaufTemperatur ??
                                                             dimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
                            zirkulationsTs.AuslegungsTemperatur = zirkulationsTs.FluidTemperatur;
                        }
                    }
                }
            }
        }

        public void SetzeZirkulationsEigenschaften(IEnumerable<ITeilstreckenKette> teilstreckenKetten,
            IEnumerable<Ringleitung> ringleitungen)
        {
            // Order matters: rings take their flag from their through-section, so chain flags must
            // be set first, and the direction steps only touch sections already flagged.
            var teilstreckenKettenArray = teilstreckenKetten as ITeilstreckenKette[] ?? teilstreckenKetten.ToArray();

            SetzeIstZirkulierend(teilstreckenKettenArray);

            foreach (var ringleitung in ringleitungen)
            {
                SetzeIstZirkulierend(ringleitung);
                // Ring directions are corrected separately for the circulation and warm-water
                // operating cases.
                SetzeFließrichtungFürZirkulation(ringleitung, BetriebsFall.PwcZirkulation);
                SetzeFließrichtungFürZirkulation(ringleitung, BetriebsFall.PwhZirkulation);
            }

            // Cold-water sections get their directions in the circulation case and warm-water
            // sections in the warm-water case, matching the case used when the flags were spread.
            SetzeFließrichtungFürZirkulation(teilstreckenKettenArray, Medium.PWC, BetriebsFall.PwcZirkulation);
            SetzeFließrichtungFürZirkulation(teilstreckenKettenArray, Medium.PWH, BetriebsFall.PwhZirkulation);
        }

        private void SetzeFließrichtungFürZirkulation(ITeilstreckenKette[] teilstreckenKetten,
            Medium vorlaufMedium,
            BetriebsFall zirkulationsBetriebsFall)
        {
            // Only circulating sections of the given supply medium whose type is not Warmwasser
            // are affected; the distinct list is built before any data is changed.
            foreach (var teilstrecke in teilstreckenKetten.SelectMany(fw => fw.Teilstrecken).Distinct().Where(ts =>
                ts.IstZirkulierend && ts.Medium == vorlaufMedium &&
                ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser.Warmwasser)
                .ToArray())
            {
                // The operating case takes over the flow direction of the design case.
                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).Fließrichtung =
                    teilstrecke.AuslegungsFall.Fließrichtung;
            }
        }

        private void SetzeIstZirkulierend(ITeilstreckenKette[] teilstreckenKetten)
        {
            // Resets every section first, so only return media (Zirkulation,
            // KaltwasserRueckfuehrung) start as circulating; flags from earlier runs do not
            // survive.
            foreach (var teilstrecke in teilstreckenKetten.SelectMany(fw => fw.Teilstrecken).Distinct().ToArray())
            {
                teilstrecke.IstZirkulierend = teilstrecke.Medium == Medium.PWH_C ||
                                              teilstrecke.Medium == Medium.KaltwasserZirkulation;
            }

            // Warm-water supply looks up branches in the warm-water operating case, while
            // cold-water supply below uses the circulation case.
            BestimmeZirkulierendeFließwegTeilstrecken(teilstreckenKetten, Medium.PWH,
                Medium.PWH_C, BetriebsFall.PwhZirkulation
            );

            BestimmeZirkulierendeFließwegTeilstrecken(teilstreckenKetten, Medium.PWC,
                Medium.KaltwasserZirkulation, BetriebsFall.PwcZirkulation);
        }

        private void BestimmeZirkulierendeFließwegTeilstrecken(ITeilstreckenKette[] teilstreckenKetten,
            Medium vorlaufMedium,
            Medium rücklaufMedium,
            BetriebsFall zirkulationsBetriebsFall)
        {
            // Only chains in which some section has an outgoing section of the return medium in
            // this operating case can circulate.
            foreach (var fließweg in teilstreckenKetten
                .Where(kette =>
                    kette.Teilstrecken.Any(ts =>
                        ts.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).AbgehendeTeilstrecken.Any(ats =>
                            ats.Medium == rücklaufMedium)))
                )
            {
                // The walk starts at the far end of the chain and moves back towards its start.
                var rücklaufReversedTeilstrecken = fließweg.Teilstrecken.Reverse();

                // The cooler connection found by the walk is not needed for flagging, so it is
                // discarded.
                var teilstrecken = BerechneZirkulierendeVorlaufTeilstrecken(rücklaufReversedTeilstrecken, vorlaufMedium,
                    rücklaufMedium,
                    zirkulationsBetriebsFall,
                    out _);

                foreach (var vorlaufTeilstrecke in teilstrecken)
                {
                    vorlaufTeilstrecke.IstZirkulierend = true;
                }

            }
        }

        private HashSet<Teilstrecke> BerechneZirkulierendeVorlaufTeilstrecken(
                IEnumerable<Teilstrecke>
                    vorlaufTeilstreckenGegenFließrichtung,
                Medium vorlaufMedium,
            Medium rücklaufMedium,
            BetriebsFall zirkulationsBetriebsFall,
            out Teilstrecke[] kühlerVerbindungsTeilstrecken)
        {
            // Sections are collected once the walk reaches the first section that branches to the
            // return; sections beyond that branch are left out.
            var vorlaufRücklaufGefunden = false;

            kühlerVerbindungsTeilstrecken = null;

            var zirkulierendeTeilstrecken = new HashSet<Teilstrecke>();
            // Only sections of the supply medium are visited; other media in the chain are passed
            // over without changing the state.
            foreach (var vorlaufTs in vorlaufTeilstreckenGegenFließrichtung.Where(ts => ts.Medium == vorlaufMedium))
            {
                // A section seen again is not added a second time.
                if (zirkulierendeTeilstrecken.Contains(vorlaufTs))
                {
                    vorlaufRücklaufGefunden = true;
                }
                else if (!vorlaufRücklaufGefunden)
                {
                    //Derzeit ist noch kein Rücklauf gefunden. Jetzt wird nach dem Rücklauf gesucht.
                    if (vorlaufTs.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).AbgehendeTeilstrecken.Any(ts => ts.Medium == rücklaufMedium))
                    {
                        vorlaufRücklaufGefunden = true;
                        zirkulierendeTeilstrecken.Add(vorlaufTs); //Fang ab der Verbindungs-Teilstrecke an.
                    }
                }
                else
                {
                    zirkulierendeTeilstrecken.Add(vorlaufTs);
                }

                // After each collected step the walk checks whether it has reached where the
                // supply begins, so that it stops there and does not run further up the chain.
                if (vorlaufRücklaufGefunden)
                {

                    // Cold-water circulation stops at the first section with a cooler connection
                    // leading into it; the connection's cold-water sections are added as well and
                    // returned through the out array.
                    if (rücklaufMedium == Medium.KaltwasserZirkulation)
                    {
                        // Overwritten on each step, so the out array stays null unless the break
                        // below is reached.
                        kühlerVerbindungsTeilstrecken = KaltwasserKühlerUtils.TryGetEingehendeKaltwasserKühlerVerbindung(vorlaufTs)?.ToArray();
                        if (kühlerVerbindungsTeilstrecken != null)
                        {
                            var kaltwasserTsDesKühlers = kühlerVerbindungsTeilstrecken.Where(ts => ts.Medium == vorlaufMedium);

                            foreach (var kaltwasserTsDesKühler in kaltwasserTsDesKühlers)
                            {
                                zirkulierendeTeilstrecken.Add(kaltwasserTsDesKühler);
                            }

                            break;
                        }
                    }
                    else
                    {
                        // Warm-water circulation stops at the section that holds a heater with
                        // circulation, after that section has been added.
                        var pwhMitZirkulation = vorlaufTs.Einbauteile.Any(e =>
                            e.HauptBauteil is ITrinkwasserErwärmerMitZirkulation);

                        if (pwhMitZirkulation)
                        {
                            break; //Komplette PWH-Erwärmungsfließweg zählen zum zirkulierendenWeg.
                        }
                    }
                }
            }

            return zirkulierendeTeilstrecken;
        }

        internal void SetzeIstZirkulierend(Ringleitung ringleitung)
        {
            // A ring takes part in circulation only when its through-section was already flagged
            // by the chain pass.
            if (!ringleitung.DurchgangsTeilstrecke.IstZirkulierend)
            {
                return;
            }

            foreach (var teilstrecke in ringleitung.Teilstrecken)
            {
                teilstrecke.IstZirkulierend = true;
            }
        }

        private void SetzeFließrichtungFürZirkulation(Ringleitung ringleitung, BetriebsFall zirkulationsBetriebsFall)
        {
            if (!ringleitung.DurchgangsTeilstrecke.IstZirkulierend)
            {
                return;
            }

            // Each ring section must have its predecessor as an incoming section, starting with
            // the ring's entry section as predecessor of the first.
            var teilstreckeCurrent = ringleitung.EingangsTeilstrecke;

            foreach (var rlTeilstrecke in ringleitung.Teilstrecken)
            {
                if (!rlTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).EingehendeTeilstrecken.Contains(teilstreckeCurrent))
                {
                    //Kehre die Fließrichtung um, wenn noch nicht korrekt
                    var oldFließrichtung = rlTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).Fließrichtung;

                    // Flips the direction; any value other than Entgegen becomes Entgegen.
                    rlTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).Fließrichtung =
                        rlTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).Fließrichtung ==
                        Fließrichtung.VonEndeNachStart
                            ? Fließrichtung.VonStartNachEnde
                            : Fließrichtung.VonEndeNachStart;

                    // If flipping still does not make the predecessor incoming, the old direction
                    // is restored and the section is left as it was.
                    if (!rlTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).EingehendeTeilstrecken.Contains(teilstreckeCurrent))
                    {
                        rlTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).Fließrichtung = oldFließrichtung;
                    }
                }

                // The next ring section is checked against this one, whether or not it was
                // flipped.
                teilstreckeCurrent = rlTeilstrecke;
            }
        }

        public void ValidiereTeilstreckenTypen(IEnumerable<Teilstrecke> teilstrecken)
        {
            // All conflicts are collected first, so one failure reports every conflicting section.
            var teilstreckenValidationExceptions =
                ValidiereTeilstrecken(teilstrecken).ToArray();

            if (!teilstreckenValidationExceptions.Any())
            {
                return;
            }

            // The first conflict's message becomes the message of the fatal exception, which also
            // carries all conflicts.
            throw new FatalServiceException(
                Talrovel.Common.Exceptions.DitaText.Create_Deprecated(teilstreckenValidationExceptions.First().DitaText.Text, teilstreckenValidationExceptions.First().DitaText.MessageId),
                teilstreckenValidationExceptions);
        }

        internal virtual IEnumerable<TalrovelException> ValidiereTeilstrecken(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Only these types can be fixed by the user and are checked.
            var definierbareTypen = new TeilstreckenTyp[]
            {
                TeilstreckenTyp.Trinkwasser.Kaltwasser,
                TeilstreckenTyp.Trinkwasser.KaltwasserRueckfuehrung,
                TeilstreckenTyp.Trinkwasser.Warmwasser
            };

            var exceptions = new List<TalrovelException>();

            foreach (var teilstrecke in teilstrecken)
            {
                // Sections without a fixed type are never checked.
                if (!teilstrecke.Merkmale.FestgelegterTeilstreckenTyp.HasValue)
                {
                    continue;
                }

                // A section is skipped when neither its fixed type nor its drawn type is one of
                // the checkable types. The drawn type is read here only when the fixed type is not
                // checkable.
                if (!definierbareTypen.Contains(teilstrecke.Merkmale.FestgelegterTeilstreckenTyp.Value) &&
                    !definierbareTypen.Any(t => t == teilstrecke.Merkmale.TeilstreckenTypAusZeichnung))
                {
                    continue;
                }

                // Nullable comparison: a fixed Warmwasser against a drawn Kaltwasser, or against
                // no drawn type at all, counts as a conflict.
                if (teilstrecke.Merkmale.FestgelegterTeilstreckenTyp !=
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung)
                {
                    exceptions.Add(new InvalidTeilstreckenTypException(teilstrecke));
                }
            }

            return exceptions;
        }
    }
}
