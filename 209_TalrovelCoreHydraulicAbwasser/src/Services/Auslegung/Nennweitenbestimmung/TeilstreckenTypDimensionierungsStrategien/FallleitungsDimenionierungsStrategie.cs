/*
 * Sizes the pipes of downpipe (Fallleitung) segments in a wastewater network.
 * InitFallLeitungsDimensionierung has to run first: it stores the layout services, groups segments
 * into chains, prepares each chain's candidate pipes and ventilation type, and throws on
 * ventilation errors. DimensioniereTeilstrecke then tries a segment's candidate pipes in order and
 * takes the first one that is not smaller than the incoming pipe and passes
 * ErfülltRohrAlleAnforderungen. While it does this it widens upstream segments of the chain and
 * lays out branch fittings. When the chain's last downpipe segment is sized, the permitted flow
 * Qmax is written for the whole chain.
 */
#region Includes

using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Extensions;

#endregion Includes


namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien
{
    /// <summary>
    ///     Dimensioniert alle allgemeinen Strangkomponenten des Typs Fallleitung.
    /// </summary>
    public class FallleitungsDimenionierungsStrategie : AbwasserTeilstreckenTypDimenionierungsStrategie
    {
        #region Private Fields

        /// <summary>
        /// Passed on to the branch-fitting layout so that it can report its messages. This is the
        /// only dependency set in the constructor.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// This field and the two below stay null until InitFallLeitungsDimensionierung assigns
        /// them, so every sizing call depends on that method having run.
        /// </summary>
        private IVerzweigungsBauteilAuslegungsRegel _verzweigungsBauteilAuslegungsRegel;
        private IRohrfolgeErmittler _rohrfolgeErmittler;
        private ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

        #endregion Private Fields

        /// <summary>
        /// Maps each segment to its chain. Several segments share one FallleitungsKette instance,
        /// which is why the init step deduplicates the values before working on the chains.
        /// </summary>
        internal IDictionary<AbwasserTeilstrecke, FallleitungsKette> TeilstreckenFallleitungsKetten { get; private set; }

        public FallleitungsDimenionierungsStrategie(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        #region Internal methods

        /// <summary>
        /// Must be called before DimensioniereTeilstrecke, which reads the chains and per-segment
        /// pipe lists prepared here. Problems with a common nominal size are recorded per segment
        /// and do not stop the loop. Ventilation problems are collected over all chains first and
        /// only then thrown.
        /// </summary>
        internal void InitFallLeitungsDimensionierung(
            FallleitungsKettenErkennungsService fallleitungsKettenErkennungsService,
            IVerzweigungsBauteilAuslegungsRegel verzweigungsBauteilAuslegungsRegel,
            IRohrfolgeErmittler rohrfolgeErmittler,
            ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung,
            IEnumerable<IAbwasserFließweg> abwasserFließwege,
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre)
        {
            _verzweigungsBauteilAuslegungsRegel = verzweigungsBauteilAuslegungsRegel;
            _rohrfolgeErmittler = rohrfolgeErmittler;
            _superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;
            // Replacing the dictionary here drops any chains from an earlier call.
            TeilstreckenFallleitungsKetten = fallleitungsKettenErkennungsService.ErmittleVollständigeFallleitungsKetten(abwasserFließwege);
            // Distinct makes sure each chain is processed once, even though it appears once per
            // member segment in the dictionary.
            var unterschiedlicheFallleitungsKetten = TeilstreckenFallleitungsKetten.Values.Distinct().ToArray();

            var invalideExceptions = new List<InvalidTeilstreckenException>();
            foreach (var fallleitungsKette in unterschiedlicheFallleitungsKetten)
            {
                // Only the first segment's medium is checked, and the result is applied to the
                // whole chain.
                if (fallleitungsKette.Teilstrecken.First().Medium.IstFreispiegelentwässerungsMedium())
                {
                    foreach (var teilstrecke in fallleitungsKette.Teilstrecken)
                    {
                        // For this medium every segment keeps its own candidate list unchanged, so
                        // no common nominal size is forced along the chain.
                        fallleitungsKette.VerfügbareFallLeitungsRohre[teilstrecke] = verfügbareRohre[teilstrecke];
                    }
                }
                else
                {
                    // A non-null return is a message explaining why no common size was found. It
                    // is stored for every downpipe segment of the chain so that
                    // DimensioniereTeilstrecke later reports it instead of its own message.
                    var gemeinsameNennweitenFehlerMessage = fallleitungsKette.TryBestimmeGemeinsameNennweiten(verfügbareRohre, true);
                    if (gemeinsameNennweitenFehlerMessage != null)
                    {
                        foreach (var teilstrecke in fallleitungsKette.FallleitungsTeilstrecken)
                        {
                            MessageExceptionDict[teilstrecke] = gemeinsameNennweitenFehlerMessage;
                            DimensionierungsgründeDict[teilstrecke] = Resources.FallleitungsDimenionierung_kein_gemeinsames_Rohr;
                        }
                    }
                }

                // Runs for every chain whatever its medium. A returned exception is kept rather
                // than thrown, so all chains get checked.
                var belüftungsNennweitenException = fallleitungsKette.TryBestimmeBelüftungsTyp();
                if (belüftungsNennweitenException != null)
                {
                    invalideExceptions.Add(belüftungsNennweitenException);
                }
            }

            // Belüftungsausnahmen sammeln
            if (invalideExceptions.Any())
            {
                // Exceptions are grouped by comparing MessageId values with freshly created
                // reference texts. Any collected exception matching neither id is discarded
                // without being thrown.
                var unbelueftetFallleitungsExceptions = invalideExceptions
                    .Where(t => t.DitaText.MessageId == DitaTextFactory.UnbeluefteteFallleitung().MessageId)
                    .Select(t => t).ToList();

                var fallleitungMussMitHauptLueftungAnfangen = invalideExceptions
                    .Where(t => t.DitaText.MessageId ==
                           DitaTextFactory.FallleitungMussMitHauptLueftungAnfangen().MessageId)
                    .Select(t => t).ToList();

                // The unventilated-downpipe group is thrown first. If both kinds occur, only this
                // one surfaces.
                if (unbelueftetFallleitungsExceptions.Any())
                {
                    throw new TalrovelAggregateException(Talrovel.Common.Exceptions.DitaText.UnbeluefteteFallleitung(),
                        unbelueftetFallleitungsExceptions);
                }

                if (fallleitungMussMitHauptLueftungAnfangen.Any())
                {
                    throw new TalrovelAggregateException(Talrovel.Common.Exceptions.DitaText.FallleitungMussMitHauptLueftungAnfangen(),
                        fallleitungMussMitHauptLueftungAnfangen);
                }
            }
        }

        /// <summary>
        /// Requires a prior InitFallLeitungsDimensionierung; a segment missing from
        /// TeilstreckenFallleitungsKetten makes the indexer throw KeyNotFoundException. Every
        /// candidate that passes the incoming-pipe check already triggers the upstream widening and
        /// the fitting layout, even if it later fails the requirements. A later candidate therefore
        /// overwrites the effects of an earlier one.
        /// </summary>
        internal void DimensioniereTeilstrecke(AbwasserTeilstrecke teilstrecke)
        {
            IRohr sizedRohr = null;
            var fallleitungsKette = TeilstreckenFallleitungsKetten[teilstrecke];
            var fallLeitungsRohreSorted = fallleitungsKette.VerfügbareFallLeitungsRohre[teilstrecke];
            // This default reason is used only when no candidate sets another one, for example
            // when the list is empty.
            var grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.NachKleinstemVerfügbarenRohr;
            Func<IMessage> meldungWennKeinRohrPasstFactory = null;

            foreach (var fallLeitungsRohr in fallLeitungsRohreSorted)
            {
                var groessteEingehendeTeilstreckeRohr = TryGetGrößtesEingehendesRohr(teilstrecke);
                string grundFürRohr;
                if (IstRohrGrößerOderGleichEingehendemRohr(
                    fallLeitungsRohr,
                    teilstrecke,
                    groessteEingehendeTeilstreckeRohr,
                    out grundFürRohr,
                    out meldungWennKeinRohrPasstFactory))
                {
                    if (!teilstrecke.Medium.IstFreispiegelentwässerungsMedium())
                    {
                        VergrößereEingehendeFallleitungWennRohrKleiner(fallleitungsKette, teilstrecke, fallLeitungsRohr);
                    }
                    TryLegeEingehendesVerzweigungsBauteilAus(teilstrecke, fallLeitungsRohr);

                    if (ErfülltRohrAlleAnforderungen(fallLeitungsRohr, fallleitungsKette, teilstrecke, out grundFürRohr, out meldungWennKeinRohrPasstFactory))
                    {
                        sizedRohr = fallLeitungsRohr;
                        break;
                    }
                }

                // Reached only when the candidate was rejected, since a success breaks out before
                // this line. The variable therefore ends up holding the reason of the last
                // rejected candidate.
                grundFürAuswahlEinesGrößerenRohres = grundFürRohr;
            }

            // Values stored by the init step take priority over reasons and messages found during
            // this loop.
            MessageExceptionDict.TryGetValue(teilstrecke, out var messageIfRohrNotPossible);
            DimensionierungsgründeDict.TryGetValue(teilstrecke, out var dimensionierungsgrund);

            if (dimensionierungsgrund == null)
            {
                dimensionierungsgrund = grundFürAuswahlEinesGrößerenRohres;
            }

            if (sizedRohr == null)
            {
                // If nothing fits, the last candidate is used; the existing remarks treat it as
                // the largest. Widening and fitting layout are then repeated for it, because the
                // last attempts in the loop may have been made with another pipe.
                sizedRohr = fallLeitungsRohreSorted.Last();
                // When the init step already stored a message, that message is kept and the reason
                // from the dictionary stays unchanged.
                if (messageIfRohrNotPossible == null)
                {
                    messageIfRohrNotPossible = meldungWennKeinRohrPasstFactory();
                    dimensionierungsgrund = CreateDimensionierungsGrundWennKeinRohrOk(dimensionierungsgrund, fallLeitungsRohreSorted, messageIfRohrNotPossible.Level);
                }

                if (!teilstrecke.Medium.IstFreispiegelentwässerungsMedium())
                {
                    VergrößereEingehendeFallleitungWennRohrKleiner(fallleitungsKette, teilstrecke, sizedRohr);
                }
                TryLegeEingehendesVerzweigungsBauteilAus(teilstrecke, sizedRohr);
            }

            SchreibeTeilstreckenBerechnungsErgebnis(this, teilstrecke, sizedRohr, dimensionierungsgrund, null, messageIfRohrNotPossible);

            // Qmax for the chain is computed only when its last downpipe segment is sized. It
            // reads the Rohr currently assigned to each segment at that moment.
            if (teilstrecke == fallleitungsKette.FallleitungsTeilstrecken.Last())
            {
                SetzeZulässigenSchmutzwasserabflussQmax(fallleitungsKette);
            }
        }

        #endregion Internal methods

        #region Private methods

        /// <summary>
        /// Ermittelt die Nennweite des Rohres anhand der Anforderungen, dass es mit minimalem Innendurchmesser von 50 bzw. mit Nennweite gleich 70 angefangen werden soll
        /// und berechnet den zulässigen Qmax wert anhand der Formel des Arbeitsblattes 118 Seite 13
        /// Sind die Nennweite mit einem erlaubten Schmutzwasserabfluss kleiner als die Qtot wird der letzte Rohr aus der Liste gegriffen, die hier der größte Rohr der Liste
        /// Zuletzt wird noch überprüft ob bei Schmutzwasserabfluss mit mehr als 4 Küchenspülen die Nennweite geeignet ist
        /// </summary>
        /// <param name="rohr">Das Rohr, mit dem die Fallleitung zu dimensionieren ist</param>
        /// <param name="fallleitungsKette">Die Fallleitungskette, zu der die Fallleitung gehört</param>
        /// <param name="teilstrecke">Die Fallleitungsteilstrecke die zu dimensieren ist</param>
        /// <param name="grundFürAuswahlEinesGrößerenRohres">Gibt den Grund an, wieso die Teilstrecke anhand der Nennweite nicht geeignet ist</param>
        /// <param name="meldungWennKeinRohrPasstFactory">Gibt die Meldungnachricht wenn kein Rohr passt</param>
        private bool ErfülltRohrAlleAnforderungen(
            IRohr rohr,
            FallleitungsKette fallleitungsKette,
            AbwasserTeilstrecke teilstrecke,
            out string grundFürAuswahlEinesGrößerenRohres,
            out Func<IMessage> meldungWennKeinRohrPasstFactory)
        {
            // The checks run in a fixed order, and the first failure decides both the reason and
            // the message. Their levels are minimum size (error), Qtot above Qmax (error), then
            // more than four kitchen sinks (warning).
            var rohrenEnthaltenRegenwasser =
                teilstrecke
                    .Medium
                    .IstRegenwasserKompatiblesMedium();

            // Media that are not rainwater-compatible are limited by nominal size.
            // Rainwater-compatible media are limited by inner diameter instead.
            if (!rohrenEnthaltenRegenwasser)
            {
                if (rohr.Nennweite < 70)
                {
                    grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.DN70Fallleitung;
                    // The message is wrapped in a lambda so that it is built only if every
                    // candidate fails. The captured teilstrecke identifies the segment in it.
                    meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(
                        new InvalidTeilstreckenException(
                            teilstrecke,
                            DitaTextFactory.FallleitungDnKleiner70()),
                        MessageLevel.Error);
                    return false;
                }
            }
            else if (rohr.Innendurchmesser < Durchmesser.FromMilliMeter(50))
            {
                const int mindestInnendurchmesserInMm = 50;
                var mindestgröße = Länge.FromMilliMeter(mindestInnendurchmesserInMm).GetGlobalDisplayStringInMm();
                grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.GetFallleitungRwMindestGröße(mindestgröße);
                meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(
                        teilstrecke,
                        DitaTextFactory.FallleitungRwMindestGroesse(mindestgröße)),
                    MessageLevel.Error);
                return false;
            }

            // Letzter Abzweig IM Fließweg hat ein Bogen EINLEITUNG
            var bogenEinleitung = IstGrößterAbzweigBogenEinleitung(fallleitungsKette, teilstrecke);

            var hatSuperTubeRohrfolge = teilstrecke.HatSuperTubeRohrfolge(_superTubeRohrfolgenErkennung);
            // For example, with Hauptlüftung, no inner radius and an inner diameter of 100 mm,
            // Qmax is 4.293 + 1.53605 − 1.5117494 ≈ 4.32 l/s. A Qtot of 5 l/s therefore rejects
            // this pipe.
            var zulässigerSchmutzwasserabflussQmax = BerechneZulässigenSchmutzwasserabflussQmax(teilstrecke.Medium, fallleitungsKette.BelüftungsTyp, rohr, bogenEinleitung, hatSuperTubeRohrfolge);
            var schmutzwasserAbflussQtot = teilstrecke.AuslegungsFall.GetAbwasserDaten().GesamtAbwasserAbflussQtot;

            if (schmutzwasserAbflussQtot > zulässigerSchmutzwasserabflussQmax)
            {
                grundFürAuswahlEinesGrößerenRohres = rohrenEnthaltenRegenwasser
                    ? DimensionierungsGrundlagen.Abwasser.QtotFallleitungRW
                    : DimensionierungsGrundlagen.Abwasser.QtotFallleitung;
                // The message uses the values of the rejected pipe, with flows formatted to two
                // decimals in l/s.
                meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(
                        teilstrecke,
                        DitaTextFactory.AW_DimensionierungKeinRohrGrossGenug(
                    rohr.Nennweite.ToString(),
                    schmutzwasserAbflussQtot.InLtrProSek.ToString("F2"),
                    zulässigerSchmutzwasserabflussQmax.InLtrProSek.ToString("F2"))),
                    MessageLevel.Error);
                return false;
            }

            // This check only runs after the flow check has passed.
            if (teilstrecke.AuslegungsFall.GetAbwasserDaten().AnzahlKüchenspülen > 4 && rohr.Nennweite < 80)
            {
                grundFürAuswahlEinesGrößerenRohres = DimensionierungsGrundlagen.Abwasser.FallleitungMehrAls4Küchenspülen;
                meldungWennKeinRohrPasstFactory = () => MessageFactory.CreateMessage(
                    new InvalidTeilstreckenException(
                        teilstrecke,
                        DitaTextFactory.FallleitungMehrAls4Küchenabläufe(rohr.Nennweite.ToString())),
                    MessageLevel.Warning);
                return false;
            }

            // Both outputs are null on success. The caller reads them only when a check fails.
            grundFürAuswahlEinesGrößerenRohres = null;
            meldungWennKeinRohrPasstFactory = null;
            return true;
        }

        /// <summary>
        /// Each branch returns one flow value. The rechneMitAbzweigeHabenInnenradius flag receives
        /// the result of IstGrößterAbzweigBogenEinleitung and selects between two polynomial
        /// coefficient sets in the inner diameter in mm.
        /// </summary>
        internal Volumenstrom BerechneZulässigenSchmutzwasserabflussQmax(Medium medium, FallleitungsBelüftungsTyp fallleitungsBelüftungsTyp, IRohr rohr, bool rechneMitAbzweigeHabenInnenradius, bool hatSuperTubeRohrFolge)
        {
            var zulässigerSchmutzwasserabflussQmax = new Volumenstrom();
            var innendurchmesser = rohr.Innendurchmesser.InMilliMeter;

            // The fixed table value only applies to nominal sizes it knows. For any other size the
            // code falls through to the diameter formulas, even when the pipe sequence is present.
            if (hatSuperTubeRohrFolge)
            {
                var abflussQmaxSuperTube = TryGetAbflussQmaxFürWeltaviaSuperTube(rohr.Nennweite);
                if (abflussQmaxSuperTube.HasValue)
                {
                    return abflussQmaxSuperTube.Value;
                }
            }

            // Schmutzwasserabfluss anhand von Wyly-Eatongleichung
            if (medium.IstRegenwasserKompatiblesMedium())
            {
                zulässigerSchmutzwasserabflussQmax = MaxSchmutzwasserabflussCalculator.BerechneRegenwasserAbflussWylyEatonGleichung(rohr.Innendurchmesser);
            }
            else if (fallleitungsBelüftungsTyp == FallleitungsBelüftungsTyp.Nebenlüftung)
            {
                if (rechneMitAbzweigeHabenInnenradius)
                {
                    zulässigerSchmutzwasserabflussQmax = Volumenstrom.FromLtrProSek((5.3190E-04 * innendurchmesser * innendurchmesser) + (0.0806493 * innendurchmesser) - 5.3710889);
                }
                else
                {
                    zulässigerSchmutzwasserabflussQmax = Volumenstrom.FromLtrProSek((0.0003391 * innendurchmesser * innendurchmesser) + (0.0794374 * innendurchmesser) - 4.9880269);
                }
            }
            else
            {
                // Every ventilation type other than Nebenlüftung ends up in this branch. With the
                // flag and an inner diameter of 100 mm the result is 5.816 + 1.55015 − 1.7437108 ≈
                // 5.62 l/s.
                if (rechneMitAbzweigeHabenInnenradius)
                {
                    zulässigerSchmutzwasserabflussQmax = Volumenstrom.FromLtrProSek((0.0005816 * innendurchmesser * innendurchmesser) + (0.0155015 * innendurchmesser) - 1.7437108);
                }
                else
                {
                    zulässigerSchmutzwasserabflussQmax = Volumenstrom.FromLtrProSek((0.0004293 * innendurchmesser * innendurchmesser) + (0.0153605 * innendurchmesser) - 1.5117494);
                }
            }
            return zulässigerSchmutzwasserabflussQmax;
        }

        /// <summary>
        /// Liefert je nach Nennweite den Qmax falls die Nennweite 90 oder 100 ist ansonsten null
        /// </summary>
        /// <param name="nennweite">die Nennweite</param>
        /// <returns>Qmax je nach Nennweite</returns>
        public static Volumenstrom? TryGetAbflussQmaxFürWeltaviaSuperTube(int nennweite)
        {
            if (nennweite == 90)
            {
                return Volumenstrom.FromLtrProSek(4);
            }

            if (nennweite == 100)
            {
                return Volumenstrom.FromLtrProSek(6);
            }

            return null;
        }

        /// <summary>
        /// Falls die Teilstrecke, die als nächste Eingehende Fallleitung bekannt ist, ein kleineres Rohr als übermittelte Rohr hat,
        /// wird dieses Rohr auf die Größe des übermittelten Rohres vergrößert wird
        /// </summary>
        /// <param name="fallleitungsKette">FallleitungsKette in der die Fallleitung liegt</param>
        /// <param name="abgehend">Fallleitung</param>
        /// <param name="referenzRohr">Das Rohr, dessen Nennweite größer oder gleich ist als die eingehende Nennweite</param>
        private void VergrößereEingehendeFallleitungWennRohrKleiner(FallleitungsKette fallleitungsKette, AbwasserTeilstrecke abgehend, IRohr referenzRohr)
        {
            var eingehendeFallleitung = TryGetEingehendeFallleitungOderVerzug(fallleitungsKette, abgehend);

            // A null predecessor ends the recursion. This happens at the chain start or when the
            // preceding element is not an AbwasserTeilstrecke.
            if (eingehendeFallleitung != null)
            {
                VergrößereEingehendeFallleitungWennRohrKleiner(fallleitungsKette, eingehendeFallleitung, referenzRohr);
            }

            if (eingehendeFallleitung != null && eingehendeFallleitung.Rohr.IstRohrKleiner(referenzRohr))
            {
                var altePassendeRohre = fallleitungsKette.VerfügbareFallLeitungsRohre[eingehendeFallleitung];
                // Takes the first candidate that is not smaller than the reference. If none
                // qualifies it falls back to the list's last entry, the same fallback
                // DimensioniereTeilstrecke uses.
                var neuePassendesRohr = altePassendeRohre.FirstOrDefault(r => !r.IstRohrKleiner(referenzRohr)) ?? altePassendeRohre.Last();
                // Nothing is rewritten if the choice equals the current pipe, so repeated calls
                // leave unchanged segments alone.
                if (neuePassendesRohr != eingehendeFallleitung.Rohr)
                {
                    TryLegeEingehendesVerzweigungsBauteilAus(eingehendeFallleitung, neuePassendesRohr);

                    var dimensionierungsgrund = DimensionierungsGrundlagen.Abwasser.KeineNennweitenÄnderungInFallleitungen;
                    // The segment's existing Qmax is passed through unchanged.
                    // SetzeZulässigenSchmutzwasserabflussQmax recomputes it once the chain's last
                    // downpipe segment is sized.
                    SchreibeTeilstreckenBerechnungsErgebnis(this, eingehendeFallleitung, neuePassendesRohr, dimensionierungsgrund, eingehendeFallleitung.AuslegungsFall.GetAbwasserDaten().ZulässigerAbwasserabflussQmax);
                }
            }
        }

        /// <summary>
        /// Ermittelt die eingehende Teilstrecke einer Abgehenden Teilstrecke
        /// </summary>
        /// <param name="fallleitungsKette">Fallleitungskette in der die Teilstrecke liegt</param>
        /// <param name="abgehend">abgehenden Teilstrecke</param>
        /// <returns>Die eingehende Teilstrecke der abgehenden Teilstrecke</returns>
        private AbwasserTeilstrecke TryGetEingehendeFallleitungOderVerzug(FallleitungsKette fallleitungsKette, AbwasserTeilstrecke abgehend)
        {
            AbwasserTeilstrecke lastFallLeitung = null;
            foreach (var teilstrecke in fallleitungsKette.Teilstrecken)
            {
                if (abgehend == teilstrecke)
                {
                    // Return last Fallleitung
                    return lastFallLeitung;
                }
                // update lastFallLeitung
                lastFallLeitung = teilstrecke as AbwasserTeilstrecke;
            }

            return null;
        }

        private void TryLegeEingehendesVerzweigungsBauteilAus(AbwasserTeilstrecke fallleitung, IRohr selectedRohr)
        {
            // Delegates to the shared layout rule, passing the stored services. This is why
            // InitFallLeitungsDimensionierung must have set them.
            AbwasserNennweitenAbhängigeBauteileAuslegungsRegel.BestimmeSwFallleitungVerzweigungsBauteilProdukte(_rohrfolgeErmittler, _verzweigungsBauteilAuslegungsRegel, fallleitung, selectedRohr, _superTubeRohrfolgenErkennung, _messageCollection);
        }

        /// <summary>
        /// Gibt zurück ob der Bogen am letzten Abzweig ein Bogen Einleitung ist
        /// </summary>
        /// <param name="fallleitungsKette">Die Fallleitungskette, die die Fallleitungsteilstrecke enthält</param>
        /// <param name="letzteTeilstrecke">Die Teilstrecke der Fallleitungskette, die gerade berechnet wird</param>
        private bool IstGrößterAbzweigBogenEinleitung(FallleitungsKette fallleitungsKette, Teilstrecke letzteTeilstrecke)
        {
            // Starts as true, so a chain without any T-piece or cross branch before
            // letzteTeilstrecke counts as having a Bogen-Einleitung.
            var hatBogenEinleitung = true;
            double? durchmesserGrößterAbzweig = null;
            var bogenEinleitungsWinkel = Winkel.FromGrad(45);

            // Only segments whose first built-in part is a VerzweigungsSegment are inspected.
            // Fittings without a FormStückProdukt are skipped as well.
            foreach (var teilstrecke in fallleitungsKette.FallleitungsTeilstrecken)
            {
                var component = teilstrecke.Einbauteile.FirstOrDefault() as VerzweigungsSegment;
                if (component == null)
                {
                    continue;
                }

                // Berücksichtige Inneradius IN und AB
                if (component.HauptBauteil is AbwasserTstück tstück && tstück.FormStückProdukt != null)
                {
                    // A branch counts as a Bogen-Einleitung if it has an inner radius or an angle
                    // approximately equal to 45°.
                    var TstückUsesInnenradiusOrIs45 = tstück.FormStückProdukt.HatAbzweigInnenradius ||
                                                      tstück.FormStückProdukt.AbzweigWinkel.IstUngefährGleich(bogenEinleitungsWinkel);

                    // Überprüfe ob Abzweig ein Bogen Einleitung ist
                    UpdateGrößterAbzweig(tstück.FormStückProdukt.VerzweigungAnschlussAbzweig.MinimalerVerbindungsdurchmesserInMillimeter, TstückUsesInnenradiusOrIs45, ref durchmesserGrößterAbzweig, ref hatBogenEinleitung);
                }
                else if (component.HauptBauteil is AbwasserKreuzstück kreuzstück && kreuzstück.FormStückProdukt != null)
                {
                    var TstückUsesInnenradiusOrIs45 = kreuzstück.FormStückProdukt.HatAbzweigInnenradius ||
                                                      kreuzstück.FormStückProdukt.AbzweigWinkel.IstUngefährGleich(bogenEinleitungsWinkel);

                    // Überprüfe ob ein Abzweig ein Bogen Einleitung ist
                    UpdateGrößterAbzweig(kreuzstück.FormStückProdukt.VerzweigungAnschlussAbzweig.MinimalerVerbindungsdurchmesserInMillimeter, TstückUsesInnenradiusOrIs45, ref durchmesserGrößterAbzweig, ref hatBogenEinleitung);
                    // A cross has two branch connections, and each one is considered as a
                    // candidate for the largest branch.
                    UpdateGrößterAbzweig(kreuzstück.FormStückProdukt.VerzweigungAnschlussAbzweig2.MinimalerVerbindungsdurchmesserInMillimeter, TstückUsesInnenradiusOrIs45, ref durchmesserGrößterAbzweig, ref hatBogenEinleitung);
                }

                // Die Errechnung von durchmesserGrößterAbzweig ist, dass es gibt nicht unterschiedliche
                // Bogen Einleitungen mit selben Durchmesser, deshalb wenn ein Abzweig mit größeren Durchmesser und Bogen Einleitung gefunden wird,
                // wird hatBogenEinleitung ersetzt mit true
                // wenn kein größer Durchmesseer gefunden wurde, wird hatBogenEinleitung bleiben gleich
                // bedeutet dass wenn mehrere Abzweige mit gleichen Durchmessern sind, wird hatBogenEinleitung auf false gesetzt,
                // wenn min an einem Bogen keine Einleitung ist
                if (letzteTeilstrecke == teilstrecke)
                {
                    // Stops after the segment being sized, so downstream branches do not affect
                    // upstream segments. If letzteTeilstrecke is not found, all downpipe segments
                    // are scanned.
                    break;
                }
            }

            return hatBogenEinleitung;
        }

        /// <summary>
        /// Überprüft ob die letzte Durchmesser größer als die von der aktuellen Abzweig ist und
        /// ändert die Bool anhängig von der Überprüfung und ob die letztere Durchmesser gleiche als die von dem aktuellen Abzweig ist.
        /// Die Bool wird auf false gesetzt, falls min. ein Bogen Einleitung am letzten Abzweig nicht eine Bogen Einleitung ist und dass die Abzweige denselben Durchmesser haben
        /// </summary>
        /// <param name="abzweigDurchmesser">Der Durchmesser der aktuellen Abzweig</param>
        /// <param name="hatBogenEinleitung">Gibt an ob die Abzweig Inneradius hat und der Winkel 45° ist</param>
        /// <param name="durchmesserGrößterAbzweig">Der Durchmesser des größten Abzweiges</param>
        /// <param name="größterAbzweigHatBogenEinleitung">Gibt an ob der Abzweigs Inneradius hat und der Winkel 45° ist</param>
        private void UpdateGrößterAbzweig(double abzweigDurchmesser, bool hatBogenEinleitung, ref double? durchmesserGrößterAbzweig, ref bool größterAbzweigHatBogenEinleitung)
        {
            if (durchmesserGrößterAbzweig == null || durchmesserGrößterAbzweig.Value < abzweigDurchmesser)
            {
                durchmesserGrößterAbzweig = abzweigDurchmesser;
                größterAbzweigHatBogenEinleitung = hatBogenEinleitung;
            }
            else if (Math.Abs(durchmesserGrößterAbzweig.Value - abzweigDurchmesser) < double.Epsilon)
            {
                if (größterAbzweigHatBogenEinleitung && !hatBogenEinleitung)
                {
                    größterAbzweigHatBogenEinleitung = false;
                }
            }
        }

        /// <summary>
        /// Setzt den zulässigen Schmutzwasserabfluss Qmax der übermittelten Fallleitungsteilstrecke,
        /// sowie der der Fallleitungsteilstrecken im eingehenden Fliesweg wenn eine Differenzbelüftung
        /// stattfindet und somit diese Fallleitung auch Qmax als Schmutzwasserdurchfluss an die ganze
        /// Fallleitungskette ausgegeben werden muss
        /// </summary>
        /// <param name="fallleitungsKette">die übermittelte Fallleitungskette</param>
        private void SetzeZulässigenSchmutzwasserabflussQmax(FallleitungsKette fallleitungsKette)
        {
            // The Bogen-Einleitung flag is determined once, up to the last downpipe segment, and
            // the same value is used for every segment in the loop.
            var fallleitungsTeilstrecke = fallleitungsKette.FallleitungsTeilstrecken.Last();
            var bogenEinleitung = IstGrößterAbzweigBogenEinleitung(fallleitungsKette, fallleitungsTeilstrecke);

            // If the last downpipe segment is also the chain's last element, all Teilstrecken are
            // updated. Otherwise only the downpipe segments are.
            foreach (var teilstrecke in fallleitungsTeilstrecke != fallleitungsKette.Teilstrecken.Last() ? fallleitungsKette.FallleitungsTeilstrecken : fallleitungsKette.Teilstrecken)
            {
                var hatSuperTubeRohrfolge = teilstrecke.HatSuperTubeRohrfolge(_superTubeRohrfolgenErkennung);
                var daten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
                var zulässigerSchmutzwasserabflussQmax = BerechneZulässigenSchmutzwasserabflussQmax(teilstrecke.Medium, fallleitungsKette.BelüftungsTyp, teilstrecke.Rohr, bogenEinleitung, hatSuperTubeRohrfolge);
                daten.ZulässigerAbwasserabflussQmax = zulässigerSchmutzwasserabflussQmax;

                // The manufacturer-specific basis requires both the special pipe sequence and a
                // matching nominal size. Otherwise the basis follows the same branch order as
                // BerechneZulässigenSchmutzwasserabflussQmax.
                if (hatSuperTubeRohrfolge && teilstrecke.Rohr.HatSuperTubeFallleitungsNennweite())
                {
                    daten.QzulBerechnungsgrundlage = DimensionierungsGrundlagen.Abwasser.RegelwerkGeberit;
                }
                else
                {
                    // The order is: rainwater first, then Hauptlüftung with or without inner
                    // radius, and every other ventilation type falls to the Nebenlüftung variants.
                    daten.QzulBerechnungsgrundlage =
                      teilstrecke.Medium.IstRegenwasserKompatiblesMedium() ? DimensionierungsGrundlagen.Abwasser.RegenwasserFallleitung :
                      (fallleitungsKette.BelüftungsTyp == FallleitungsBelüftungsTyp.Hauptlüftung ? bogenEinleitung ? DimensionierungsGrundlagen.Abwasser.HauptbelüfteteFallleitungMitInnenRadius : DimensionierungsGrundlagen.Abwasser.HauptbelüfteteFallleitungOhneInnenRadius : bogenEinleitung ? DimensionierungsGrundlagen.Abwasser.NebenbelüfteteFallleitungMitInnenRadius : DimensionierungsGrundlagen.Abwasser.NebenbelüfteteFallleitungOhneInnenRadius);
                }
            }
        }
        #endregion Private methods
    }
}
