/*
 * Derives bypass circuits from detected circulation circuits by walking each circuit's Vorlauf in
 * order. At each Vorlauf section it checks the downstream node for a branch holding a
 * DreiWegeMischerBypassSegment or ÜbergangEinspritzleitungsSegment. It follows that branch through
 * Vorlauf sections and then Rücklauf sections until it meets the circuit's own Rücklauf, and
 * builds a BypassKreis from the Vorlauf prefix plus the branch. A HydraulischeWeiche on a Vorlauf
 * section yields a further BypassKreis from the Rücklauf after that Weiche. Two sets shared across
 * all input circuits let each bypass section and each Weiche produce one circuit, and invalid
 * topologies raise InvalidTeilstreckenException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Kreise
{
    public class BypassKreisErmittlungsRegel
    {
        /// <summary>
        /// Circuits are processed in the given order, so the first circuit that reaches a bypass
        /// section or HydraulischeWeiche claims it, and later circuits reaching the same one
        /// produce nothing for it. An empty input yields an empty list.
        /// </summary>
        public IEnumerable<IZirkulationsKreis> ErmittleBypassKreise(IEnumerable<IZirkulationsKreis> hydraulischeKreise)
        {
            var bereitsBerücksichtigteTeilstrecken = new HashSet<FluidTeilstrecke>();
            var bereitsBerücksichtigteHydraulischeWeichen = new HashSet<HydraulischeWeiche>();
            var bypassKreise = new List<IZirkulationsKreis>();

            foreach (var hydraulischerKreis in hydraulischeKreise)
            {
                bypassKreise.AddRange(ErmittleBypassKreise(hydraulischerKreis, bereitsBerücksichtigteTeilstrecken, bereitsBerücksichtigteHydraulischeWeichen));
            }

            return bypassKreise;

        }
        /// <summary>
        /// Keeps the Vorlauf sections seen so far in vorlaufTeilstrecken, so every circuit built at
        /// a section starts with the circuit's Vorlauf up to and including that section.
        /// </summary>
        private IEnumerable<IZirkulationsKreis> ErmittleBypassKreise(IZirkulationsKreis hydraulischerKreis, HashSet<FluidTeilstrecke> bereitsBerücksichtigteTeilstrecken, HashSet<HydraulischeWeiche> bereitsBerücksichtigteHydraulischeWeichen)
        {
            var vorlaufTeilstrecken = new List<FluidTeilstrecke>();
            var rücklaufTeilstrecken = hydraulischerKreis.Rücklauf.ToArray();
            var bypassKreise = new List<IZirkulationsKreis>();
            foreach (var vorlaufTeilstrecke in hydraulischerKreis.Vorlauf)
            {
                vorlaufTeilstrecken.Add(vorlaufTeilstrecke);
                // Also yields the downstream node of the current section, which the later steps
                // move forward as they follow the bypass.
                var bypassTeilstrecke = TryGetAbgehendeBypassTeilstrecke(vorlaufTeilstrecke, out var bypassBauteilId, out var vorlaufSeitigerKnotenVonBypassTeilstrecke);
                // A bypass section already reached, from this or an earlier circuit, is skipped so
                // that it yields only one circuit.
                if (bypassTeilstrecke != null && !bereitsBerücksichtigteTeilstrecken.Contains(bypassTeilstrecke))
                {
                    var vorlaufTeilstreckenAnBypass = BestimmeVorlaufTeilstreckenBisRücklauf(bypassTeilstrecke, ref vorlaufSeitigerKnotenVonBypassTeilstrecke).ToArray();
                    ITeilstreckenNode vorlaufSeitigerKnotenVonBypassRücklaufTeilstrecken;
                    FluidTeilstrecke[] angeschlosseneRücklaufTeilstrecken;
                    // A non-empty chain means the bypass section carries Vorlauf medium; the ref
                    // call then moved the node to the far end of the last Vorlauf section, and the
                    // Rücklauf sections attached there become the candidates.
                    if (vorlaufTeilstreckenAnBypass.LastOrDefault() != null)
                    {
                        vorlaufSeitigerKnotenVonBypassRücklaufTeilstrecken = vorlaufSeitigerKnotenVonBypassTeilstrecke;
                        angeschlosseneRücklaufTeilstrecken = vorlaufSeitigerKnotenVonBypassTeilstrecke.Teilstrecken.Where(ts => ts.Medium.IstRücklaufMedium()).Cast<FluidTeilstrecke>().ToArray();

                    }
                    else
                    {
                        //Wenn keine Vorlaufteilstreckenbilanzierung am Bypass dran hängt, dann kann dort kein Rücklauf dran hängen, es sei denn, die Bypasstrecke ist einteilig
                        angeschlosseneRücklaufTeilstrecken = new[] { bypassTeilstrecke };
                        // Here the node is still the downstream node of the main Vorlauf section,
                        // because the chain search returns before touching it.
                        vorlaufSeitigerKnotenVonBypassRücklaufTeilstrecken = vorlaufSeitigerKnotenVonBypassTeilstrecke;
                    }
                    var rücklaufTeilstreckenAmBypass = BestimmeRücklaufTeilstrecken(angeschlosseneRücklaufTeilstrecken, vorlaufSeitigerKnotenVonBypassRücklaufTeilstrecken, rücklaufTeilstrecken, bypassTeilstrecke).ToArray();
                    // The new circuit's Vorlauf is the main Vorlauf prefix followed by the bypass
                    // Vorlauf chain; the id uses the prefix, whose first section locates the
                    // generator.
                    var bypassKreis = new BypassKreis(vorlaufTeilstrecken.Concat(vorlaufTeilstreckenAnBypass), rücklaufTeilstreckenAmBypass, ComputeBypassKreisId(bypassBauteilId, vorlaufTeilstrecken));
                    bypassKreise.Add(bypassKreis);

                    // Marked only after the circuit is built, so an exception from the steps above
                    // leaves the set unchanged.
                    bereitsBerücksichtigteTeilstrecken.Add(bypassTeilstrecke);
                }
                // Each distinct HydraulischeWeiche mounted on this Vorlauf section is handled once
                // across all circuits.
                foreach (var weiche in vorlaufTeilstrecke.Einbauteile.Where(e => e.HauptBauteil is HydraulischeWeiche).Select(e => e.HauptBauteil as HydraulischeWeiche).Distinct())
                {
                    if (!bereitsBerücksichtigteHydraulischeWeichen.Contains(weiche))
                    {
                        var weichenbypassteilstrecken = new List<FluidTeilstrecke>();
                        var weichenBypassInitialisiert = false;

                        // Collects the Rücklauf sections after the first one that also holds this
                        // Weiche, excluding that section itself; for Rücklauf R1, R2 (with the
                        // Weiche), R3, R4 the result is R3, R4, and a Weiche absent from the
                        // Rücklauf gives an empty list.
                        foreach (var rücklaufTeilstrecke in rücklaufTeilstrecken)
                        {
                            if (weichenBypassInitialisiert)
                            {
                                weichenbypassteilstrecken.Add(rücklaufTeilstrecke);
                            }
                            if(!weichenBypassInitialisiert && rücklaufTeilstrecke.Einbauteile.Any(e => e.HauptBauteil == weiche))
                            {
                                weichenBypassInitialisiert = true;
                            }    
                        }

                        var weichenbypass = new BypassKreis(vorlaufTeilstrecken, weichenbypassteilstrecken, ComputeBypassKreisId(weiche.ObjectId, vorlaufTeilstrecken));
                        bypassKreise.Add(weichenbypass);
                        bereitsBerücksichtigteHydraulischeWeichen.Add(weiche);
                    }
                }
            }
            return bypassKreise;
        }

        /// <summary>
        /// Builds "hk" followed by the bauteil id, plus "_" and the ObjectId of the thermal
        /// generator found from the first Vorlauf section when that id is non-empty; for bauteil id
        /// M1 and generator K1 this gives hkM1_K1, and without a generator just hkM1.
        /// </summary>
        private string ComputeBypassKreisId(string bypassBauteilId, IEnumerable<FluidTeilstrecke> vorlaufTeilstrecken)
        {
            string teilnetzId = "hk" + bypassBauteilId;
            var thermischerErzeuger = vorlaufTeilstrecken.FirstOrDefault()?.TryGetThermischenErzeuger();
            string erzeugerId = thermischerErzeuger?.HauptBauteil.ObjectId;
            if (!String.IsNullOrEmpty(erzeugerId))
            {
                teilnetzId += "_" + erzeugerId;
            }
            return teilnetzId;
        }

        /// <summary>
        /// The downstream end of the Vorlauf section is StartNode when its design flow runs from
        /// end to start, otherwise EndNode; this node is returned through the out parameter even
        /// when no bypass is found.
        /// </summary>
        private FluidTeilstrecke TryGetAbgehendeBypassTeilstrecke(FluidTeilstrecke vorlaufTeilstrecke, out string bypassBauteilId, out ITeilstreckenNode vorlaufSeitigerKnotenVonBypassTeilstrecke)
        {
            bypassBauteilId = null;
            vorlaufSeitigerKnotenVonBypassTeilstrecke = vorlaufTeilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? vorlaufTeilstrecke.StartNode : vorlaufTeilstrecke.EndNode;
            var abgehendeBypassTeilstrecken = vorlaufSeitigerKnotenVonBypassTeilstrecke.Teilstrecken.Where(ts => ts != vorlaufTeilstrecke && ts.Einbauteile.Any(IstHeizungsBypassEinbauteil)).Cast<FluidTeilstrecke>().ToArray();
            // Every other section at that node holding a bypass part counts, so two such sections
            // make the branch point ambiguous and abort detection.
            if (abgehendeBypassTeilstrecken.Length > 1)
            {
                throw new InvalidTeilstreckenException(vorlaufTeilstrecke, DitaTextFactory.ZuvieleBypassLeitungen());
            }
            var bypassTeilstrecke = abgehendeBypassTeilstrecken.SingleOrDefault();
            if (bypassTeilstrecke == null)
            {
                return null;
            }
            // The id comes from the HauptBauteil of the first bypass part on that section; it
            // stays null whenever null is returned.
            var bypassEinbauteil = bypassTeilstrecke.Einbauteile.First(IstHeizungsBypassEinbauteil);
            bypassBauteilId = bypassEinbauteil.HauptBauteil.ObjectId;
            return bypassTeilstrecke;
        }

        /// <summary>
        /// Only these two segment types mark a section as a heating bypass.
        /// </summary>
        private static bool IstHeizungsBypassEinbauteil(Einbauteil einbauteil)
        {
            return einbauteil is DreiWegeMischerBypassSegment || einbauteil is Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.ÜbergangEinspritzleitungsSegment;
        }

        /// <summary>
        /// Follows the bypass through consecutive Vorlauf sections by recursion, taking at each far
        /// node the single other Vorlauf section there and stopping when none exists. A null or
        /// non-Vorlauf start returns an empty sequence and leaves the ref node unchanged; otherwise
        /// the ref node ends at the far node of the last Vorlauf section. The recursion runs
        /// eagerly, so the node is final once the call returns.
        /// </summary>
        private IEnumerable<FluidTeilstrecke> BestimmeVorlaufTeilstreckenBisRücklauf(FluidTeilstrecke bypassTeilstrecke, ref ITeilstreckenNode vorlaufSeitigerKnotenVonBypassTeilstrecke)
        {
            if (bypassTeilstrecke == null || !bypassTeilstrecke.Medium.IstVorlaufMedium())
            {
                return Enumerable.Empty<FluidTeilstrecke>();
            }
            var vorlaufSeitigerKnotenVonBypassRücklaufTeilstrecken = vorlaufSeitigerKnotenVonBypassTeilstrecke.GetAnderenKnoten(bypassTeilstrecke);
            var abgehendeTeilstrecken = vorlaufSeitigerKnotenVonBypassRücklaufTeilstrecken.Teilstrecken.Except(new Teilstrecke[] { bypassTeilstrecke }).ToArray();
            // More than one further Vorlauf section at a node would split the bypass, which is
            // rejected.
            if (abgehendeTeilstrecken.Count(ts => ts.Medium.IstVorlaufMedium()) > 1)
            {
                throw new InvalidTeilstreckenException(bypassTeilstrecke, DitaTextFactory.ZuvieleVorlaufTeilstreckenImBypass());
            }

            var weitereVorlaufTeilstreckenAnBypass = (FluidTeilstrecke)abgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstVorlaufMedium());
            vorlaufSeitigerKnotenVonBypassTeilstrecke = vorlaufSeitigerKnotenVonBypassRücklaufTeilstrecken;
            return new[] { bypassTeilstrecke }.Concat(BestimmeVorlaufTeilstreckenBisRücklauf(weitereVorlaufTeilstreckenAnBypass, ref vorlaufSeitigerKnotenVonBypassTeilstrecke));
        }

        /// <summary>
        /// Follows Rücklauf sections from the candidates toward the circuit's own Rücklauf. With
        /// one candidate, it must lie outside the consumer Rücklauf; the walk steps to its far node
        /// and recurses with the other Rücklauf sections there. With two candidates, both must
        /// belong to the consumer Rücklauf. Zero or more than two Rücklauf candidates raise an
        /// exception.
        /// </summary>
        private IEnumerable<FluidTeilstrecke> BestimmeRücklaufTeilstrecken(FluidTeilstrecke[] angeschlosseneRücklaufTeilstrecken, ITeilstreckenNode vorlaufSeitigerKnotenVonRücklaufTeilstrecken, FluidTeilstrecke[] rücklaufTeilstreckenVonVerbraucherKreis, FluidTeilstrecke bypassTeilstrecke)
        {
            var anzahlRücklaufTeilstrecken = angeschlosseneRücklaufTeilstrecken.Count(ts => ts.Medium.IstRücklaufMedium());
            if (anzahlRücklaufTeilstrecken == 0)
            {
                throw new InvalidTeilstreckenException(bypassTeilstrecke, DitaTextFactory.KeinRuecklaufAnBypass());
            }
            if (anzahlRücklaufTeilstrecken > 2)
            {
                throw new InvalidTeilstreckenException(bypassTeilstrecke, DitaTextFactory.ZuvieleRuecklaeufeAnBypass());
            }
            if (anzahlRücklaufTeilstrecken == 1)
            {
                var rücklaufteilstreckeAnBypass = angeschlosseneRücklaufTeilstrecken.Single();
                // A single candidate that already belongs to the consumer Rücklauf is rejected.
                if (rücklaufTeilstreckenVonVerbraucherKreis.Contains(rücklaufteilstreckeAnBypass))
                {
                    throw new InvalidTeilstreckenException(rücklaufteilstreckeAnBypass, DitaTextFactory.FehlendeRuecklaufbeimischung());
                }
                var vorlaufSeitigerKnotenAnRücklaufteilstrecke = vorlaufSeitigerKnotenVonRücklaufTeilstrecken.GetAnderenKnoten(rücklaufteilstreckeAnBypass);
                var nächsteRücklaufTeilstrecken = vorlaufSeitigerKnotenAnRücklaufteilstrecke.Teilstrecken.Except(new Teilstrecke[] { rücklaufteilstreckeAnBypass }).Where(ts => ts.Medium.IstRücklaufMedium()).Cast<FluidTeilstrecke>().ToArray();
                return new[] { rücklaufteilstreckeAnBypass }.Concat(BestimmeRücklaufTeilstrecken(nächsteRücklaufTeilstrecken, vorlaufSeitigerKnotenAnRücklaufteilstrecke, rücklaufTeilstreckenVonVerbraucherKreis, bypassTeilstrecke));
            }
            //Es kommen beide Rücklaufteilstrecken aus dem Bypass (vorlaufseitiger Knoten eines 3-Wege-Ventils)
            if (angeschlosseneRücklaufTeilstrecken.Any(ts => !rücklaufTeilstreckenVonVerbraucherKreis.Contains(ts)))
            {
                throw new InvalidTeilstreckenException(bypassTeilstrecke, DitaTextFactory.BypassleitungMitFalschemRuecklaufVerbunden());
            }
            // Returns the consumer Rücklauf sections after the first one that matches a candidate;
            // for consumer Rücklauf R1, R2, R3, R4 and candidates R2 and R3 the result is R3, R4.
            return rücklaufTeilstreckenVonVerbraucherKreis.SkipWhile(ts => !angeschlosseneRücklaufTeilstrecken.Contains(ts)).Skip(1).ToArray();

        }
    }
}
