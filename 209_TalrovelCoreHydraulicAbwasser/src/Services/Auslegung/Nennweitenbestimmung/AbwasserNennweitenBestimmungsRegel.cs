/*
 * Sizes the pipes of a drainage design result. BestimmeNennweiten keeps the gravity sewage flow
 * paths, prepares the downpipe strategy, and then walks the sections from upstream to downstream.
 * Each section goes to the sizing strategy for its section type, along with the largest pipe that
 * feeds it. Afterwards it collects each strategy's sizing reasons and messages, raises the minimum
 * size of pipes ahead of secondary-ventilation bypasses, and fills in hydraulic results from each
 * section's final pipe. The slope and target fill rules are built once and shared by the sizing
 * pass and the final results pass.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung
{
    /// <summary>
    /// The strategies held here are used twice: once to size sections, and again afterwards to read
    /// out the reasons and messages they hold.
    /// </summary>
    public class AbwasserNennweitenBestimmungsRegel
    {
        private readonly EinzelanschlussleitungDimensionierungsStrategie _einzelanschlussleitungDimensionierungsStrategie;
        private readonly FallleitungsDimenionierungsStrategie _fallleitungsDimenionierungsStrategie;
        private readonly GrundUndKanalLeitungDimensionierungsStrategie _grundUndKanalLeitungDimensionierungsStrategie;
        private readonly IMessageCollection _messageCollection;
        private readonly SammelanschlussleitungDimensionierungsStrategie _sammelanschlussleitungDimensionierungsStrategie;
        private readonly SammelleitungDimensionierungsStrategie _sammelleitungDimensionierungsStrategie;
        private readonly VerzweigungsBauteilAuslegungsRegel _verzweigungsBauteilAuslegungsRegel;

        public AbwasserNennweitenBestimmungsRegel(EinzelanschlussleitungDimensionierungsStrategie einzelanschlussleitungDimensionierungsStrategie, SammelanschlussleitungDimensionierungsStrategie sammelanschlussleitungDimensionierungsStrategie, FallleitungsDimenionierungsStrategie fallleitungsDimenionierungsStrategie, SammelleitungDimensionierungsStrategie sammelleitungDimensionierungsStrategie, GrundUndKanalLeitungDimensionierungsStrategie grundUndKanalLeitungDimensionierungsStrategie, VerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel, IMessageCollection messageCollection)
        {
            _einzelanschlussleitungDimensionierungsStrategie = einzelanschlussleitungDimensionierungsStrategie;
            _sammelanschlussleitungDimensionierungsStrategie = sammelanschlussleitungDimensionierungsStrategie;
            _fallleitungsDimenionierungsStrategie = fallleitungsDimenionierungsStrategie;
            _sammelleitungDimensionierungsStrategie = sammelleitungDimensionierungsStrategie;
            _grundUndKanalLeitungDimensionierungsStrategie = grundUndKanalLeitungDimensionierungsStrategie;
            _verzweigungsBauteilAuslegungsRegel = verzweigungsBauteilAuslegungsRegel;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Steps run in a fixed order. Sizing comes first, then reasons and messages, then the
        /// bypass enlargement. The extra results come last, so they are computed from the pipe each
        /// section finally ends up with.
        /// </summary>
        public void BestimmeNennweiten(IAbwasserAuslegungsErgebnis auslegungsErgebnis, IDictionary<Teilstrecke, IRohr[]> verfügbareRohre, AbwasserDimensioningOptions abwasserTeilstreckenOptionen)
        {
            // Only flow paths carrying collectable sewage are sized here, and pressure-drainage
            // paths are left out. The enlargement pass below still receives every flow path,
            // unfiltered.
            var abwasserFließwege = auslegungsErgebnis.Fließwege.Where(fw => fw.Medium.IstAbwasserSammelMedium() && !(fw is IDruckentwässerungsFließweg)).ToArray();

            // The downpipe strategy must be initialised before the walk, because later its
            // DimensioniereTeilstrecke call receives nothing but the section.
            _fallleitungsDimenionierungsStrategie.InitFallLeitungsDimensionierung(new FallleitungsKettenErkennungsService(), _verzweigungsBauteilAuslegungsRegel, abwasserTeilstreckenOptionen.RohrOptions.RohrfolgeErmittler, abwasserFließwege, verfügbareRohre);
            var teilstreckenGefälleErmittlungsRegel = new TeilstreckenGefälleOptionErmittlungsRegel(abwasserTeilstreckenOptionen.AbwasserTeilstreckenOptions);
            var sollFüllungsGradErmittlungsRegel = new SollFüllungsGradOptionErmittlungsRegel(abwasserTeilstreckenOptionen.AbwasserTeilstreckenOptions);
            DimensioniereFließwege(abwasserFließwege, verfügbareRohre, abwasserTeilstreckenOptionen, teilstreckenGefälleErmittlungsRegel, sollFüllungsGradErmittlungsRegel);

            ErzeugeDimensionierungsgründe();
            ErzeugeFehlermeldungen();

            VergrößereAbwasserLeitungen(auslegungsErgebnis.Fließwege, verfügbareRohre, _messageCollection);
            // The explicit AbwasserTeilstrecke type in this foreach casts each element, so a
            // section of any other type throws InvalidCastException here.
            foreach (AbwasserTeilstrecke teilstrecke in auslegungsErgebnis.Teilstrecken)
            {
                BestimmeZusätzlicheBerechnungsergebnisse(teilstrecke, teilstreckenGefälleErmittlungsRegel, sollFüllungsGradErmittlungsRegel);
            }
        }

        /// <summary>
        /// Depth-first walk on an explicit stack, so a section is sized only after the gravity
        /// sections feeding it have a pipe. Example: the stack holds S, fed by A and B without
        /// pipes. A and B are pushed, and B is now on top. B has no inflow, so it is sized and
        /// popped, then A is handled the same way. S is back on top, all its feeders have pipes,
        /// and S is sized with the larger of their pipes.
        /// </summary>
        private void DimensioniereFließwege(IEnumerable<IAbwasserFließweg> abwasserFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareRohre, AbwasserDimensioningOptions abwasserTeilstreckenOptionen, TeilstreckenGefälleOptionErmittlungsRegel teilstreckenGefälleErmittlungsRegel, SollFüllungsGradOptionErmittlungsRegel sollFüllungsGradErmittlungsRegel)
        {
            var mindestFließgeschwindigkeitsErmittlungsRegel = new MindestFließgeschwindigkeitsOptionErmittlungsRegel(abwasserTeilstreckenOptionen.AbwasserTeilstreckenOptions);

            var teilstreckenZurDimensionierung = new Stack<AbwasserTeilstrecke>();
            // The stack is seeded with the first section of each flow path, and duplicates are
            // removed so a shared start is pushed only once.
            foreach (var t in abwasserFließwege.Select(fw => fw.Teilstrecken.First()).Distinct().ToArray())
            {
                teilstreckenZurDimensionierung.Push(t);
            }
            while (teilstreckenZurDimensionierung.Any())
            {
                // Peek rather than Pop: a section whose feeders still lack pipes must stay on the
                // stack and be looked at again once those feeders are done.
                var teilstrecke = teilstreckenZurDimensionierung.Peek();

                // The no-inflow test counts every incoming sewage section, including pressure
                // lines. The missing-pipe test looks through pressure lines to the gravity
                // sections behind them.
                var eingehendeAbwasserTeilstrecken = teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where(ts => ts.Medium.IstAbwasserSammelMedium()).Cast<AbwasserTeilstrecke>().ToArray();
                var eingehendeAbwasserTeilstreckeOhneBerechneteNennweite = GetEingehendeNichtDruckleitungsTeilstrecken(teilstrecke).Where(ts => ts.Rohr == null).ToArray();

                // A section with no sewage inflow starts a branch and is sized with no upstream
                // pipe.
                if (!eingehendeAbwasserTeilstrecken.Any())
                {
                    DimensioniereTeilstrecke(teilstrecke, null, verfügbareRohre, teilstreckenGefälleErmittlungsRegel, sollFüllungsGradErmittlungsRegel, mindestFließgeschwindigkeitsErmittlungsRegel);
                    teilstreckenZurDimensionierung.Pop();
                }
                else if (eingehendeAbwasserTeilstreckeOhneBerechneteNennweite.Any())
                {
                    // The current section is not popped in this branch, so the loop returns to it
                    // after these pushed sections have been sized.
                    foreach (var teilstreckeOhneNennweite in eingehendeAbwasserTeilstreckeOhneBerechneteNennweite)
                    {
                        teilstreckenZurDimensionierung.Push(teilstreckeOhneNennweite);
                    }
                }
                else
                {
                    var eingehendeNichtDruckleitungsTeilstrecken = GetEingehendeNichtDruckleitungsTeilstrecken(teilstrecke).ToArray();
                    // Start from the first gravity feeder and keep a later one whenever
                    // IstRohrKleiner reports the current pick as smaller than it. If no gravity
                    // feeder is found, the value stays null.
                    var größtesEingehendesRohr = eingehendeNichtDruckleitungsTeilstrecken.FirstOrDefault()?.Rohr;
                    foreach (var eingehendeTeilstrecke in eingehendeNichtDruckleitungsTeilstrecken.Skip(1))
                    {
                        if (größtesEingehendesRohr.IstRohrKleiner(eingehendeTeilstrecke.Rohr))
                        {
                            größtesEingehendesRohr = eingehendeTeilstrecke.Rohr;
                        }
                    }
                    DimensioniereTeilstrecke(teilstrecke, größtesEingehendesRohr, verfügbareRohre, teilstreckenGefälleErmittlungsRegel, sollFüllungsGradErmittlungsRegel, mindestFließgeschwindigkeitsErmittlungsRegel);
                    teilstreckenZurDimensionierung.Pop();
                }
            }
        }

        /// <summary>
        /// Collects the incoming sewage sections of a section. Any pressure line among them is
        /// replaced, recursively, by the gravity sections that feed it. DimensioniereTeilstrecke
        /// does nothing for pressure lines, so the walk must look through them.
        /// </summary>
        private IEnumerable<AbwasserTeilstrecke> GetEingehendeNichtDruckleitungsTeilstrecken(AbwasserTeilstrecke teilstrecke)
        {
            var eingehendeNichtDruckleitungsTeilstreckenListe = new List<AbwasserTeilstrecke>();
            foreach (var eingehendeTeilstrecke in teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Where(ts => ts.Medium.IstAbwasserSammelMedium()).Cast<AbwasserTeilstrecke>().ToArray())
            {
                if (eingehendeTeilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Druckleitung)
                {
                    eingehendeNichtDruckleitungsTeilstreckenListe.Add(eingehendeTeilstrecke);
                }
                else
                {
                    eingehendeNichtDruckleitungsTeilstreckenListe.AddRange(GetEingehendeNichtDruckleitungsTeilstrecken(eingehendeTeilstrecke));
                }
            }
            return eingehendeNichtDruckleitungsTeilstreckenListe;
        }

        /// <summary>
        /// Chooses the sizing strategy from the section type. Each section's slope, target fill and
        /// minimum velocity come from the option rules. The candidate pipes are read with
        /// verfügbareRohre[teilstrecke], so a section missing from that dictionary makes the
        /// indexer throw.
        /// </summary>
        private void DimensioniereTeilstrecke(AbwasserTeilstrecke teilstrecke, IRohr größtesEingehendesRohr, IDictionary<Teilstrecke, IRohr[]> verfügbareRohre, TeilstreckenGefälleOptionErmittlungsRegel teilstreckenGefälleOptionErmittlungsRegel, SollFüllungsGradOptionErmittlungsRegel sollFüllungsGradOptionErmittlungsRegel, MindestFließgeschwindigkeitsOptionErmittlungsRegel mindestFließgeschwindigkeitsOptionErmittlungsRegel)
        {
            switch (teilstrecke.Merkmale.TeilstreckenTyp)
            {
                // Pressure lines are left as they are; no pipe is chosen for them here.
                case TeilstreckenTyp.Abwasser.Druckleitung:
                    break;
                case TeilstreckenTyp.Abwasser.Einzelanschlussleitung:
                    // Rain-compatible single connection lines also get a minimum flow velocity.
                    // The foul-water variant takes only slope and target fill.
                    if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
                    {
                        _einzelanschlussleitungDimensionierungsStrategie.DimensioniereRegenwasserTeilstrecke(teilstrecke, größtesEingehendesRohr, verfügbareRohre[teilstrecke], teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(teilstrecke), sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(teilstrecke), mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(teilstrecke));
                    }
                    else
                    {
                        _einzelanschlussleitungDimensionierungsStrategie.DimensioniereSchmutzwasserTeilstrecke(teilstrecke, größtesEingehendesRohr, verfügbareRohre[teilstrecke], teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(teilstrecke), sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(teilstrecke));
                    }
                    break;
                case TeilstreckenTyp.Abwasser.Sammelanschlussleitung:
                    // Rain-compatible collecting connection lines jump to the collecting-line
                    // strategy and skip the code below.
                    if (teilstrecke.Medium.IstRegenwasserKompatiblesMedium())
                    {
                        goto case TeilstreckenTyp.Abwasser.Sammelleitung;
                    }

                    _sammelanschlussleitungDimensionierungsStrategie.DimensioniereTeilstrecke(teilstrecke, größtesEingehendesRohr, verfügbareRohre[teilstrecke], teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(teilstrecke), sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(teilstrecke), mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(teilstrecke));
                    break;
                case TeilstreckenTyp.Abwasser.Fallleitung:
                    _fallleitungsDimenionierungsStrategie.DimensioniereTeilstrecke(teilstrecke);
                    break;
                case TeilstreckenTyp.Abwasser.Sammelleitung:
                case TeilstreckenTyp.Abwasser.Gebäudeleitung:
                    _sammelleitungDimensionierungsStrategie.DimensioniereTeilstrecke(teilstrecke, größtesEingehendesRohr, verfügbareRohre[teilstrecke], teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(teilstrecke), sollFüllungsGradOptionErmittlungsRegel.GetSollFüllungsGrad(teilstrecke), mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(teilstrecke));
                    break;
                case TeilstreckenTyp.Abwasser.HofKanalisation:
                case TeilstreckenTyp.Abwasser.Kanal:
                    // This strategy receives the slope and fill rules themselves, not single
                    // values read from them.
                    _grundUndKanalLeitungDimensionierungsStrategie.DimensioniereTeilstrecke(teilstrecke, größtesEingehendesRohr, verfügbareRohre[teilstrecke], teilstreckenGefälleOptionErmittlungsRegel, sollFüllungsGradOptionErmittlungsRegel, mindestFließgeschwindigkeitsOptionErmittlungsRegel.GetMindestFließgeschwindigkeit(teilstrecke));
                    break;
                default:
                    // Any section type not listed above stops the whole sizing run.
                    throw new Exception("Unbekannter Abwasser-Teilstreckentyp");
            }
        }

        /// <summary>
        /// Fills in the permitted outflow, the fill height and the velocity for one section.
        /// Sections without a pipe, or that cannot have a slope, are skipped. Values are written
        /// only when the section was sized by Prandtl-Colebrook or is a pressure-drainage section.
        /// </summary>
        private void BestimmeZusätzlicheBerechnungsergebnisse(AbwasserTeilstrecke teilstrecke, TeilstreckenGefälleOptionErmittlungsRegel teilstreckenGefälleOptionErmittlungsRegel, SollFüllungsGradOptionErmittlungsRegel sollFüllungsGradErmittlungsRegel)
        {
            if (teilstrecke.Rohr == null)
            {
                return;
            }

            if (teilstreckenGefälleOptionErmittlungsRegel.CanHaveGefälle(teilstrecke))
            {
                var abwasserErgebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten();
                var sollFüllungsGrad = sollFüllungsGradErmittlungsRegel.GetSollFüllungsGrad(teilstrecke);
                var gefälle = teilstreckenGefälleOptionErmittlungsRegel.GetGefälle(teilstrecke);

                if (teilstrecke.AuslegungsFall.GetAbwasserDaten().IstDimensioniertNachPrandtlColebrook || teilstrecke is DruckentwässerungsTeilstrecke)
                {
                    // Qmax comes from the pipe's inner diameter, the target fill degree and the
                    // slope. The basis text names the standard clause that matches the medium.
                    abwasserErgebnis.ZulässigerAbwasserabflussQmax = MaxSchmutzwasserabflussCalculator.BerechneMaximalenSchmutzwasserAbflussQmaxNachPrandtlColebrook(teilstrecke.Rohr.Innendurchmesser, sollFüllungsGrad, gefälle);
                    abwasserErgebnis.QzulBerechnungsgrundlage = teilstrecke.Medium.IstRegenwasserKompatiblesMedium() ? "Prandtl-Colebrook, DIN 1986-100 | Abs. 14.2.7.3" : "Prandtl-Colebrook, DIN EN 12056-2, Abs. 6.6.1";
                    // Effective fill height and velocity come from the actual total outflow Qtot
                    // in the same pipe at the same slope.
                    var ergebnis = EffektivesAbflussErgebnisCalculator.BerechneEffektivesAbflussErgebnis(abwasserErgebnis.GesamtAbwasserAbflussQtot, teilstrecke.Rohr.Innendurchmesser, gefälle);
                    abwasserErgebnis.EffektiveFüllHöhe = ergebnis.FüllHöhe;
                    abwasserErgebnis.EffektiveStrömungsGeschwindigkeit = ergebnis.StrömungsGeschwindigkeit;
                }
            }
        }

        /// <summary>
        /// Copies each strategy's reason into its section. Iterative reasons are cleared before the
        /// new reason is added. A section found in more than one strategy's dictionary is handled
        /// once per entry, in the order the strategies are joined here.
        /// </summary>
        private void ErzeugeDimensionierungsgründe()
        {
            var dict = _einzelanschlussleitungDimensionierungsStrategie.DimensionierungsgründeDict
                .Concat(_sammelanschlussleitungDimensionierungsStrategie.DimensionierungsgründeDict)
                .Concat(_sammelleitungDimensionierungsStrategie.DimensionierungsgründeDict)
                .Concat(_fallleitungsDimenionierungsStrategie.DimensionierungsgründeDict)
                .Concat(_grundUndKanalLeitungDimensionierungsStrategie.DimensionierungsgründeDict);
            foreach (var kvp in dict)
            {
                var teilstrecke = kvp.Key;
                var grund = kvp.Value;

                teilstrecke.AuslegungsGründe.ClearIterativeGründe();
                teilstrecke.AuslegungsGründe.AddGrund(grund);
            }
        }

        /// <summary>
        /// Duplicates are removed only within each strategy's messages. The same message held by
        /// two strategies is added to the collection twice.
        /// </summary>
        private void ErzeugeFehlermeldungen()
        {
            var gesammeltemessageList = _einzelanschlussleitungDimensionierungsStrategie.MessageExceptionDict.Values.Distinct()
                .Concat(_sammelanschlussleitungDimensionierungsStrategie.MessageExceptionDict.Values.Distinct())
                .Concat(_fallleitungsDimenionierungsStrategie.MessageExceptionDict.Values.Distinct())
                .Concat(_sammelleitungDimensionierungsStrategie.MessageExceptionDict.Values.Distinct())
                .Concat(_grundUndKanalLeitungDimensionierungsStrategie.MessageExceptionDict.Values.Distinct());

            foreach (var message in gesammeltemessageList)
            {
                _messageCollection.Add(message);
            }
        }

        /// <summary>
        /// Picks the secondary-ventilation bypass sections from all flow paths and enlarges the
        /// pipes ahead of each. Distinct ensures that a bypass shared by several flow paths is
        /// handled only once.
        /// </summary>
        internal static void VergrößereAbwasserLeitungen(
            IEnumerable<IAbwasserFließweg> abwasserFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre, IMessageCollection messageCollection)
        {
            foreach (var lüftungsTeilstrecke in abwasserFließwege
                .SelectMany(fw => fw.Teilstrecken.Where(IstLüftungsTeilstreckenTypMitEinflussAufAbwasserNennweite))
                .Distinct()
                .ToArray())
            {
                VergrößereAbwasserLeitungen(lüftungsTeilstrecke, verfügbareAbwasserRohre, messageCollection);
            }
        }

        /// <summary>
        /// True only for sections whose medium is secondary ventilation and whose type is a bypass
        /// or a single bypass.
        /// </summary>
        private static bool IstLüftungsTeilstreckenTypMitEinflussAufAbwasserNennweite(Teilstrecke teilstrecke)
        {
            if (teilstrecke.Medium == Medium.Luft.Sekundärlüftung
                && (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Umgehungsleitung
                    || teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelumgehungsleitung))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Vergrößert die Nennweiten von Umgehungsleitungen und Sekundärlüftung
        /// </summary>
        private static void VergrößereAbwasserLeitungen(
            Teilstrecke lüftungsTeilstrecke, IDictionary<Teilstrecke, IRohr[]> verfügbareAbwasserRohre, IMessageCollection messageCollection)
        {
            // Nothing happens when no single or collecting connection line is found ahead of the
            // ventilation section.
            var rohrVorLüftung = lüftungsTeilstrecke.TryGetLetzteEinzelOderSammelanschlussLeitungen();
            var letzteTeilstrecke = rohrVorLüftung.LastOrDefault();

            if (letzteTeilstrecke != null)
            {
                if (lüftungsTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelumgehungsleitung)
                {
                    // Rohr der Sekundärlüftung
                    var fallleitungSekundarLüftung = lüftungsTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.FirstOrDefault(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung);
                    // Without a downpipe feeding the single bypass, an error is reported against
                    // the connection lines, and no sizes are changed.
                    if (fallleitungSekundarLüftung != null)
                    {
                        // Die Nennweite der Einzelumgehungsleitung ist die Nennweite von der Fallleitung max. DN100
                        var nennweitefallleitungSekundarLuftung = Math.Min(fallleitungSekundarLüftung.Rohr.Nennweite, 100);
                        rohrVorLüftung.DimensioniereTeilstreckenInMindestNennweite(nennweitefallleitungSekundarLuftung, "Umgehungsleitung [DIN 1986-100 | Abs. 14.1.6.3]", verfügbareAbwasserRohre);
                        // The check runs after enlargement because the enlargement only sets a
                        // minimum. Lines already above DN 100 keep their size and are reported by
                        // the check.
                        PrüfeDimensionVonUmgehungsleitungen(rohrVorLüftung, messageCollection);
                    }
                    else
                    {
                        messageCollection.Add(new InvalidTeilstreckenException(rohrVorLüftung, DitaText.AW_UmgehungslueftungOhneFallleitung()), Talrovel.Common.UiServices.Messages.MessageLevel.ERROR);
                    }
                }
                else
                {
                    // Rohr der Sekundärlüftung
                    var nennweitesekundarLuftung = Math.Min(letzteTeilstrecke.Rohr.Nennweite, 70);

                    // Alle anderen nachfolgenden Einzel-/Sammelanschlussleitungen einer Umgehungsleitung
                    rohrVorLüftung.Except(new[] { letzteTeilstrecke }).DimensioniereTeilstreckenInMindestNennweite(nennweitesekundarLuftung, lüftungsTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.LueftungsleitungEinzelanschluss ? "Schmutzwasserabfluss Qtot Sammel- oder Einzelanschlussleitung [DIN EN 12056-2 | Abs. 5.7]" : "Nennweite Sammel- oder Einzelanschlussleitung [DIN 1986-100 | Abs. 14.1.6.4]", verfügbareAbwasserRohre);
                }
            }
        }

        /// <summary>
        /// Umgehungsleitungen mit einer Dimension größer DN100 erzeugen eine Meldung.
        /// </summary>
        private static void PrüfeDimensionVonUmgehungsleitungen(IEnumerable<Teilstrecke> teilstrecken, IMessageCollection messageCollection)
        {
            foreach (var umgehungsleitung in teilstrecken)
            {
                // Each section gets its own logging block, named from its section id.
                using (messageCollection.CreateLoggingBlock("PrüfeDimensionVonUmgehungsleitungen" + umgehungsleitung.TeilstreckenId))
                {
                    // Example: a line of DN 125 yields an error message carrying "125", while a
                    // line of DN 100 passes.
                    if (umgehungsleitung.Rohr.Nennweite > 100)
                    {
                        messageCollection.Add(new InvalidTeilstreckenException(umgehungsleitung, DitaText.AW_UmgehungsleitungGroesserDN100(umgehungsleitung.Rohr.Nennweite.ToString())), Talrovel.Common.UiServices.Messages.MessageLevel.ERROR);
                    }
                }
            }
        }
    }
}
