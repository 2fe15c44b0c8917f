/*
 * Sizes the pipes of a heating or cooling network, section by section, and repeats the whole
 * sizing until the expansion vessels stop growing. Candidate pipes are collected per section for
 * each distribution system's chains, then for any section left uncovered. Terminal flow paths get
 * their first candidate pipe. The remaining circuit chains get the candidate whose pressure loss
 * best matches the pressure available to that section. After each pass the expansion vessels and
 * their adapters are sized again. If a vessel's nominal size grew, the pipes of the terminal flow
 * paths holding it are cleared and another pass runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using HeizungsDimensionierungsGrundlagen = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class HeizungsTeilstreckenKettenDimensionierungsRegel
    {
        private readonly IHeizungVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareRohreErmittlungsRegel;

        private readonly INennweitenAbhängigeBauteileAuslegungsRegel _nennweitenAbhängigeBauteileAuslegungsRegel;

        private readonly ÜbergangAufEndständigenFließwegÜberprüfungsRegel _übergangAufEndständigenFließwegÜberprüfungsRegel;

        private readonly MembranAusdehnungsGefäßAuslegungsRegel _membranAusdehnungsGefäßAuslegungsRegel;

        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// Stores the collaborators: the candidate-pipe lookup, the rule that assigns a pipe and
        /// sizes the components that depend on it, the correction of size increases at terminal
        /// paths, the expansion vessel sizing and the message collection.
        /// </summary>
        public HeizungsTeilstreckenKettenDimensionierungsRegel(
            IHeizungVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareRohreErmittlungsRegel,
            INennweitenAbhängigeBauteileAuslegungsRegel nennweitenAbhängigeBauteileAuslegungsRegel,
            ÜbergangAufEndständigenFließwegÜberprüfungsRegel übergangAufEndständigenFließwegÜberprüfungsRegel,
            MembranAusdehnungsGefäßAuslegungsRegel membranAusdehnungsGefäßAuslegungsRegel,
            IMessageCollection messageCollection)
        {
            _verfügbareRohreErmittlungsRegel = verfügbareRohreErmittlungsRegel;
            _nennweitenAbhängigeBauteileAuslegungsRegel = nennweitenAbhängigeBauteileAuslegungsRegel;
            _übergangAufEndständigenFließwegÜberprüfungsRegel = übergangAufEndständigenFließwegÜberprüfungsRegel;
            _membranAusdehnungsGefäßAuslegungsRegel = membranAusdehnungsGefäßAuslegungsRegel;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Fills the pipe of every section reachable through the result's circuits.
        /// verfügbarerDruck must hold an entry for every section of the chains sized by R value.
        /// Each pass rebuilds the candidate lists, sizes terminal paths, then sizes the other
        /// chains, then resizes the vessels. The loop ends only when a pass leaves no vessel with a
        /// larger nominal size.
        /// </summary>
        public void DimensioniereHeizungsTeilstrecken(
            IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            IDictionary<FluidTeilstrecke, DruckVerlust> verfügbarerDruck,
            HeizungsDimensionierungsOptionen dimensionierungsOptionen,
            RohrOptions rohrOptions)
        {
            // alleTeilstrecken receives every section of the result; it is used below to give
            // candidate pipes to sections that no distribution system covers.
            var fluidTeilstreckenKetten = auslegungsErgebnis.ErmittleTeilstreckenKettenProHydraulischerKreis(out var alleTeilstrecken).ToArray();
            var thermischeZirkulationsnetze = auslegungsErgebnis.ErmittleTeilstreckenKettenProVerteilsystem();
            // Distinct makes sure a section shared by several chains is reset once; the reset
            // happens once before the loop, not on every pass.
            var endständigeFließwege = fluidTeilstreckenKetten.SelectMany(fw => fw.Teilstrecken).Distinct();
            foreach (var telstr in endständigeFließwege)
            {
                telstr.Rohr = null;
                telstr.AuslegungsGründe.ClearIterativeGründe();
            }

            // Keys each terminal flow path by its last section. ToDictionary throws if two
            // terminal paths end in the same section.
            var endständigeFließwegVonZuleitungsTeilstrecken = auslegungsErgebnis.ThermischeVerteilsysteme
                .SelectMany(vs => vs.EndständigeFließwege)
                .ToArray()
                .ToDictionary(fw => fw.Teilstrecken.Last(), fw => fw);

            IEnumerable<KeyValuePair<FluidTeilstrecke, IHeizungsFließweg>> neuZuDimensionierendeFließwege;
            var ersteIterationDurchgeführt = false;
            do
            {
                // Each pass writes its messages inside its own logging block.
                using (_messageCollection.CreateLoggingBlock("DimensioniereHeizungsTeilstrecken"))
                {
                    // Initial vessel products are set only before the first pass; later passes
                    // resize the vessels through
                    // LegeMagsAusUndErmittleNeuZuDimensionierendeFließwege.
                    if (!ersteIterationDurchgeführt)
                    {
                        _membranAusdehnungsGefäßAuslegungsRegel.ErmittleInitialeProdukte(auslegungsErgebnis);
                        ersteIterationDurchgeführt = true;
                    }

                    dimensionierungsOptionen.GetFluide(out var heizWasser, out var heizWasserGlycol);
                    // Rebuilt on every pass. Add throws on a duplicate key, so no section may be
                    // returned for two distribution systems or be added again below.
                    var verfügbareRohreProTeilstrecke = new Dictionary<Teilstrecke, IRohr[]>();
                    foreach (var (verteilsystem, teilstreckenKetten) in thermischeZirkulationsnetze)
                    {
                        var erzeugerMitZirkulation = verteilsystem.ThermischeErzeuger.First();
                        var festgelegtesFluid = erzeugerMitZirkulation.TryGetFestgelegtesFluid();
                        // The fluid is the one fixed on the system's first generator. Without one,
                        // a cooling generator selects the glycol mixture and any other generator
                        // selects plain heating water. First throws if the system has no
                        // generators.
                        var fluid = festgelegtesFluid ?? (erzeugerMitZirkulation is IKälteErzeuger ? heizWasserGlycol : heizWasser);
                        foreach (var rohrMoeglichkeiten in _verfügbareRohreErmittlungsRegel.ErmittleVerfügbareRohre(teilstreckenKetten, rohrOptions, fluid, null, new HeizungsRohrFilterArgs(dimensionierungsOptionen)))
                        {
                            verfügbareRohreProTeilstrecke.Add(rohrMoeglichkeiten.Key, rohrMoeglichkeiten.Value);
                        }
                    }

                    // Sections outside every distribution system are given candidates one at a
                    // time, each wrapped in a chain of its own.
                    foreach (var teilstrecke in alleTeilstrecken)
                    {
                        if (!verfügbareRohreProTeilstrecke.ContainsKey(teilstrecke))
                        {
                            var rMenge = teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
                            // Without a volume flow no candidate pipes can be chosen, so the
                            // sizing stops with an exception naming the section.
                            if (!rMenge.HasValue)
                            {
                                throw new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.HZ_TeilstreckeOhneMassenstrom());
                            }

                            // Here the fluid follows the section's own medium, because no
                            // generator is known for it.
                            var fluid = !teilstrecke.Medium.IstKälteMedium() ? heizWasser : heizWasserGlycol;
                            foreach (var rohrMoeglichkeiten in _verfügbareRohreErmittlungsRegel.ErmittleVerfügbareRohre(new[] { new FluidTeilstreckenKette(new[] { teilstrecke }) }, rohrOptions, fluid, null, new HeizungsRohrFilterArgs(dimensionierungsOptionen)))
                            {
                                verfügbareRohreProTeilstrecke.Add(rohrMoeglichkeiten.Key, rohrMoeglichkeiten.Value);
                            }
                        }
                    }

                    // Terminal paths are sized first, so the chains sized afterwards can use them
                    // as predecessors and the correction below can see their pipes.
                    DimensioniereEndständigeFließwege(auslegungsErgebnis, verfügbareRohreProTeilstrecke, rohrOptions);
                    // Chains ending in the last section of a terminal flow path are dropped, so
                    // they are not sized by R value. Applying the filter again on later passes
                    // removes nothing more.
                    fluidTeilstreckenKetten = fluidTeilstreckenKetten.Where(tk => !endständigeFließwegVonZuleitungsTeilstrecken.ContainsKey(tk.Teilstrecken.Last())).ToArray();
                    _übergangAufEndständigenFließwegÜberprüfungsRegel.KorrigiereNennweitenVergrößerungen(
                        auslegungsErgebnis.ThermischeZirkulationsAnlagen,
                        verfügbareRohreProTeilstrecke,
                        fluidTeilstreckenKetten,
                        new HeizungsRohrFilterArgs(dimensionierungsOptionen));
                    DimensioniereTeilstreckenKettenNachRWert(
                        fluidTeilstreckenKetten,
                        verfügbareRohreProTeilstrecke,
                        verfügbarerDruck,
                        dimensionierungsOptionen,
                        rohrOptions);
                    // An empty result ends the loop; otherwise the returned paths now have no pipe
                    // and are sized again on the next pass.
                    neuZuDimensionierendeFließwege = LegeMagsAusUndErmittleNeuZuDimensionierendeFließwege(auslegungsErgebnis, endständigeFließwegVonZuleitungsTeilstrecken, dimensionierungsOptionen, rohrOptions);
                }
            }
            while (neuZuDimensionierendeFließwege.Any());
        }

        /// <summary>
        /// Resizes every expansion vessel and its adapters. It returns the terminal flow paths
        /// whose last section holds a vessel whose nominal size grew, after clearing the pipes of
        /// those paths.
        /// </summary>
        private IEnumerable<KeyValuePair<FluidTeilstrecke, IHeizungsFließweg>> LegeMagsAusUndErmittleNeuZuDimensionierendeFließwege(
            IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            IDictionary<FluidTeilstrecke, IHeizungsFließweg> endständigerFließwegVonZuleitungsTeilstrecken,
            HeizungsDimensionierungsOptionen dimensionierungsOptionen,
            RohrOptions rohrOptions)
        {
            var mags = auslegungsErgebnis.Bauteile.OfType<HeizungsMembranAusdehnungsGefäß>().ToArray();
            // The old nominal sizes must be captured before ErmittleProdukte replaces the
            // products; a vessel without a product maps to null.
            var magNennweitenAlt = mags.ToDictionary(m => m, m => m.Produkt?.Nennweite);
            _membranAusdehnungsGefäßAuslegungsRegel.ErmittleProdukte(auslegungsErgebnis);
            _membranAusdehnungsGefäßAuslegungsRegel.ErmittleMembranAusdehnungsGefäßAdapter(auslegungsErgebnis, dimensionierungsOptionen, rohrOptions);
            // A change counts as growth when the new size exceeds the old one, or when either size
            // is null. Example: old DN20, new DN25 counts; old DN25, new DN20 does not; old null,
            // new DN20 counts; unchanged sizes never count.
            var magsMitGrößererNennweite = new HashSet<HeizungsMembranAusdehnungsGefäß>(mags.Select(mag => (mag, nennweiteAlt: magNennweitenAlt[mag])).Where(a => a.mag.Produkt?.Nennweite != a.nennweiteAlt && (a.mag.Produkt?.Nennweite == null || a.nennweiteAlt == null || a.mag.Produkt.Nennweite > a.nennweiteAlt)).Select(a => a.mag));
            if (magsMitGrößererNennweite.Any())
            {
                var fließwege = endständigerFließwegVonZuleitungsTeilstrecken
                    .Where(kv => kv.Key.Bauteile.OfType<HeizungsMembranAusdehnungsGefäß>().Any(g => magsMitGrößererNennweite.Contains(g)))
                    .ToArray();
                foreach (var fließweg in fließwege)
                {
                    foreach (FluidTeilstrecke telstr in fließweg.Value.Teilstrecken)
                    {
                        // Clearing the pipe is what lets the next pass resize this path, since
                        // DimensioniereEndständigeTeilstrecke skips sections that already have a
                        // pipe.
                        telstr.Rohr = null;
                    }
                }

                return fließwege;
            }

            return Enumerable.Empty<KeyValuePair<FluidTeilstrecke, IHeizungsFließweg>>();
        }

        private void DimensioniereEndständigeFließwege(
            IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
            RohrOptions rohrOptions)
        {
            // Handles each circulation system on its own; the candidate dictionary is shared by
            // all of them.
            foreach (var zirkulationsAnlage in auslegungsErgebnis.ThermischeZirkulationsAnlagen)
            {
                DimensioniereEndständigeFließwege(zirkulationsAnlage, verfügbareRohre, rohrOptions);
            }
        }

        private void DimensioniereEndständigeFließwege(
            IThermischeZirkulationsAnlage zirkulationsAnlage,
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
            RohrOptions rohrOptions)
        {
            // The predecessor starts as null on each path, so the first section of every path is
            // sized without reference to any earlier pipe.
            foreach (var fließweg in zirkulationsAnlage.EndständigeFließwege)
            {
                FluidTeilstrecke? dimensionierungsVorgänger = null;
                foreach (var teilstrecke in fließweg.Teilstrecken)
                {
                    // The indexer throws if a section has no candidate entry; the two fill loops
                    // in DimensioniereHeizungsTeilstrecken supply one for every section.
                    DimensioniereEndständigeTeilstrecke(teilstrecke, verfügbareRohre[teilstrecke], dimensionierungsVorgänger, rohrOptions);
                    dimensionierungsVorgänger = teilstrecke;
                }
            }
        }

        /// <summary>
        /// Gives a terminal section the first entry of its candidates and sizes its dependent
        /// components against the predecessor's pipe. A section that already has a pipe is left
        /// unchanged.
        /// </summary>
        private void DimensioniereEndständigeTeilstrecke(
            FluidTeilstrecke teilstrecke,
            IRohr[] verfügbareRohre,
            FluidTeilstrecke? dimensionierungsVorgänger,
            RohrOptions rohrOptions)
        {
            if (teilstrecke.Rohr != null)
            {
                return;
            }

            var kleinstesVerfügbaresRohr = verfügbareRohre.First();
            _nennweitenAbhängigeBauteileAuslegungsRegel.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, teilstrecke, kleinstesVerfügbaresRohr, dimensionierungsVorgänger, dimensionierungsVorgänger?.Rohr);
            // The flag passed is true only when the section has no reasons text yet.
            teilstrecke.AuslegungsGründe.AddGrund(HeizungsDimensionierungsGrundlagen.Heizung.NennweiteEndständigesBauteil, string.IsNullOrEmpty(teilstrecke.AuslegungsGründe.ToString()));
        }

        #region TeilstreckenKettenDimensionierung

        /// <summary>
        /// All chain pipes are cleared before any chain is sized. A section shared by several
        /// chains is therefore sized once, by the first chain that reaches it; later chains skip it
        /// because its pipe is already set.
        /// </summary>
        private void DimensioniereTeilstreckenKettenNachRWert(
            IFluidTeilstreckenKette[] teilstreckenKettenArray,
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
            IDictionary<FluidTeilstrecke, DruckVerlust> verfügbarerDruck,
            HeizungsDimensionierungsOptionen dimensionierungsOptionen,
            RohrOptions rohrOptions)
        {
            foreach (var teilstreckenKette in teilstreckenKettenArray)
            {
                foreach (FluidTeilstrecke telstr in teilstreckenKette.Teilstrecken)
                {
                    telstr.Rohr = null;
                }
            }

            foreach (var teilstreckenKette in teilstreckenKettenArray)
            {
                DimensioniereTeilstreckenKetteNachRWert(teilstreckenKette, verfügbareRohre, verfügbarerDruck, dimensionierungsOptionen, rohrOptions);
            }
        }

        /// <summary>
        /// Sizes the sections of one chain in order, each against the pipe just given to the
        /// previous one. verfügbarerDruck and verfügbareRohre must both hold an entry for every
        /// section of the chain.
        /// </summary>
        internal void DimensioniereTeilstreckenKetteNachRWert(
            IFluidTeilstreckenKette teilstreckenKette,
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
            IDictionary<FluidTeilstrecke, DruckVerlust> verfügbarerDruck,
            HeizungsDimensionierungsOptionen dimensionierungsOptionen,
            RohrOptions rohrOptions)
        {
            FluidTeilstrecke? dimensionierungsVorgänger = null;
            foreach (var telstr in teilstreckenKette.Teilstrecken)
            {
                DimensioniereTeilstreckeNachRWert(telstr, verfügbareRohre[telstr], verfügbarerDruck[telstr], dimensionierungsVorgänger, dimensionierungsOptionen, rohrOptions);
                dimensionierungsVorgänger = telstr;
            }
        }

        /// <summary>
        /// Picks a pipe for one section from its candidates, which are read in their given order.
        /// Matching the predecessor's size comes first, then the zero-length rule, then the
        /// pressure-loss search. A pipe already set is kept. The reason recorded afterwards states
        /// which of these rules decided.
        /// </summary>
        private void DimensioniereTeilstreckeNachRWert(
            FluidTeilstrecke teilstrecke,
            IRohr[] verfügbareRohre,
            DruckVerlust verfügbarerDruck,
            FluidTeilstrecke? dimensionierungsVorgänger,
            HeizungsDimensionierungsOptionen dimensionierungsOptionen,
            RohrOptions rohrOptions)
        {
            if (teilstrecke.Rohr != null)
            {
                return;
            }

            IRohr? rohr = null;
            var minDelta = DruckVerlust.Zero;

            var vorgängerRohr = dimensionierungsVorgänger?.Rohr;
            var längeIst0 = System.Math.Abs(teilstrecke.Länge.InMilliMeter) < double.Epsilon;
            // && binds before ||, so an air medium takes this path even without a predecessor. In
            // that case the lookup below finds nothing, because it requires a predecessor pipe.
            var reduzierungAufkeinenFallVerwenden = vorgängerRohr != null && TeilstreckenUtils.SollenInGleicherNennweiteAusgelegtWerden(dimensionierungsVorgänger, teilstrecke)
                                                    || teilstrecke.Medium == Medium.Luft;
            if (reduzierungAufkeinenFallVerwenden)
            {
                rohr = verfügbareRohre.FirstOrDefault(r => vorgängerRohr != null && r.Nennweite == vorgängerRohr.Nennweite);
                // The flag stays set only if a candidate with the predecessor's nominal size
                // exists; otherwise the search below decides.
                reduzierungAufkeinenFallVerwenden = rohr != null;
            }

            if (rohr == null)
            {
                foreach (var rohrMöglichkeit in verfügbareRohre)
                {
                    // Once a pipe has been picked, the search stops as soon as IstRohrKleiner
                    // holds for the predecessor's pipe against the candidate.
                    if (vorgängerRohr != null && vorgängerRohr.IstRohrKleiner(rohrMöglichkeit) && rohr != null)
                    {
                        break;
                    }

                    // A section of length zero gets no pressure-loss calculation. Without a
                    // predecessor it takes the first candidate. With one, it keeps taking later
                    // candidates until the check above stops the loop or the candidates run out.
                    if (längeIst0)
                    {
                        rohr = rohrMöglichkeit;
                        if (vorgängerRohr != null)
                        {
                            continue;
                        }

                        break;
                    }

                    // Trying a candidate assigns it to the section, so after the loop the section
                    // holds the last candidate tried, which need not be the chosen one.
                    var druckverlust = SetzeRohrUndErmittleDruckverlustVonRohr(rohrOptions, teilstrecke, rohrMöglichkeit, dimensionierungsVorgänger, dimensionierungsOptionen.UnterBerücksichtigungVonZetawertenDimensionieren);
                    var delta = verfügbarerDruck - druckverlust;
                    var deltaAbsolut = DruckVerlust.FromHPa(System.Math.Abs(delta.InHPa));
                    // Keeps the candidate whose loss is closest to the available pressure. On a
                    // tie, a section with a predecessor moves to the later candidate, and one
                    // without keeps the earlier. The rohr == null test makes sure the first
                    // candidate is taken, since minDelta starts at zero.
                    if ((rohr == null) || (vorgängerRohr != null && deltaAbsolut.InPa <= minDelta.InPa) || (vorgängerRohr == null && deltaAbsolut.InPa < minDelta.InPa))
                    {
                        rohr = rohrMöglichkeit;
                        minDelta = deltaAbsolut;
                    }

                    // Stops at the first candidate whose loss is below the available pressure.
                    // Example: available 100 Pa, losses 250, 140, 80 Pa give gaps 150, 40, 20.
                    // Each candidate beats the previous one, and the third has delta +20, so the
                    // search stops there.
                    if (delta > DruckVerlust.Zero)
                    {
                        break;
                    }
                }
            }

            // Assigns the chosen pipe again when the section holds a different one, so its pipe,
            // dependent components and pressure values agree. This is also where zero-length and
            // matched-size sections get their pipe set.
            if (teilstrecke.Rohr != rohr)
            {
                SetzeRohrUndErmittleDruckverlustVonRohr(rohrOptions, teilstrecke, rohr!, dimensionierungsVorgänger, dimensionierungsOptionen.UnterBerücksichtigungVonZetawertenDimensionieren);
            }

            if (reduzierungAufkeinenFallVerwenden)
            {
                // The reason depends on flow direction: if this section leaves the predecessor's
                // node, it keeps the incoming size; otherwise it keeps the outgoing size.
                teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(
                    dimensionierungsVorgänger!.AuslegungsFall.AbgehendeTeilstrecken.Contains(teilstrecke)
                        ? HeizungsDimensionierungsGrundlagen.Hydraulic.GleicheNennweiteWieEingehend
                        : HeizungsDimensionierungsGrundlagen.Hydraulic.GleicheNennweiteWieAbgehend);
            }
            else if (längeIst0)
            {
                // Without a predecessor the reason is the smallest pipe; with one, return sections
                // report the following size and all others the preceding size.
                teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(
                    vorgängerRohr == null
                        ? HeizungsDimensionierungsGrundlagen.Heizung.KleinstesRohrDaLänge0
                        : teilstrecke.IstRücklaufTeilstrecke()
                            ? HeizungsDimensionierungsGrundlagen.Heizung.NennweiteNachfolgendDaLänge0
                            : HeizungsDimensionierungsGrundlagen.Heizung.NennweiteVorhergehendDaLänge0);
            }
            else
            {
                // The R value is only written into the reason here; the choice above was made from
                // the available pressure, not from this value.
                var rValue = GetRWert(teilstrecke, dimensionierungsOptionen);
                var heizungsNetzabschnitt = GetHeizungsNetzabschnittDescription(teilstrecke);
                var rWertProMeter = rValue.GetGlobalDisplayStringInHpaProM();
                // The flag is true when the section has no reasons yet or the chosen pipe is not
                // the first candidate.
                teilstrecke.AuslegungsGründe.AddGrund(HeizungsDimensionierungsGrundlagen.Heizung.GetGrundRWert(rWertProMeter, heizungsNetzabschnitt), string.IsNullOrEmpty(teilstrecke.AuslegungsGründe.ToString()) || rohr != verfügbareRohre.First());
            }
        }

        /// <summary>
        /// Looks up the settings of the section's network part and returns the R value configured
        /// for it.
        /// </summary>
        private RWert GetRWert(
            FluidTeilstrecke teilstrecke,
            HeizungsDimensionierungsOptionen dimensionierungsOptionen)
        {
            var hzTeilstreckeErgebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();
            return dimensionierungsOptionen.GetNetzabschnittSettings(hzTeilstreckeErgebnis.HeizungsNetzabschnitt).RWert;
        }

        private static string GetHeizungsNetzabschnittDescription(
            FluidTeilstrecke teilstrecke)
        {
            return teilstrecke.AuslegungsFall.GetHeizungsDaten().HeizungsNetzabschnitt.GetDescription();
        }

        #endregion

        /// <summary>
        ///     Setzt das als Übergeben Rohr bei der Teilstrecke und berechnet den entsprechenden Druckverlust.
        /// </summary>
        /// <param name="rohrOptions">
        ///     Die Anforderungen bezüglich verfügbarer Rohre für die jeweilige
        ///     Berechnung.
        /// </param>
        /// <param name="teilstrecke">Die Teilstrecke welcher das Rohr zugewiesen werden soll.</param>
        /// <param name="rohr">Das Rohr welches der Teilstrecke zugewiesen werden soll.</param>
        /// <returns>Der ermittelte Druckverlust der Teilstrecke.</returns>
        public virtual DruckVerlust SetzeRohrUndErmittleDruckverlustVonRohr(
            RohrOptions rohrOptions,
            FluidTeilstrecke teilstrecke,
            IRohr rohr,
            FluidTeilstrecke? dimensionierungsVorgänger,
            bool unterBerücksichtigungVonZetawertenDimensionieren)
        {
            // The pressure loss is read from the section's heating data after the pipe has been
            // set, so it belongs to the pipe just assigned. The flag selects friction plus single
            // resistances with zeta values, or friction only.
            _nennweitenAbhängigeBauteileAuslegungsRegel.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, teilstrecke, rohr, dimensionierungsVorgänger, dimensionierungsVorgänger?.Rohr);
            return unterBerücksichtigungVonZetawertenDimensionieren ? teilstrecke.AuslegungsFall.GetHeizungsDaten().DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert : teilstrecke.AuslegungsFall.GetHeizungsDaten().DruckVerlustAusRohrreibung;
        }
    }
}
