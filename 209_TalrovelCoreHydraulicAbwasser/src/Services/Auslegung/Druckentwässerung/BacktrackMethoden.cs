/*
 * Provides backtracking predicates for dimensioning pressure-drainage flow paths, each built from
 * the start context and returned as a Predicate over partial-solution nodes (ITeilLösungsKnoten).
 * The pressure-deficit predicate compares the loss from the pipes captured when the predicate was
 * built with the lowest loss reachable by putting the largest fitting pipe on every section, and
 * returns true when the difference covers the missing pressure. The loss helpers share
 * GetDimensionierungsDruckverluste, which briefly sets a section's pipe, reads its target data and
 * then puts the original pipe back. The other predicates stop at an earlier section that still has
 * available pipes, and throw dimensioning exceptions when the root node is reached.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;

using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

/// <summary>
/// Holds only static members and keeps no state between calls, so all context a predicate needs is
/// captured in its closure when it is created.
/// </summary>
internal class BacktrackMethoden
{
    /// <summary>
    /// The returned predicate always works on the section list and the pipe of each section as they
    /// were at creation time, so pipe changes made later during the search do not change
    /// druckVerlustBisher. ToDictionary throws if the same Teilstrecke appears twice on the flow
    /// path.
    /// </summary>
    public static Predicate<ITeilLösungsKnoten> GetPredicateFürBacktrackBisFehlenderDruckErzeugtWerdenKann(
        DimensionierungsFließweg fließweg,
        int indexVonStartTeilstrecke,
        DruckVerlust fehlenderDruck,
        bool nurDruckverlusteAusRohrreibungBerücksichtigen,
        DruckVerlust maxDruckUnterschreitung,
        bool rohrverjüngungInEinzelanschluss)
    {
        // A separate copy is taken so that later IndexOf lookups in the predicate use the section
        // order that was in place when it was created.
        var startFließwegTeilstrecken = new List<Teilstrecke>(fließweg.Fließweg.Teilstrecken);
        var zuletztGewählteRohre = startFließwegTeilstrecken.ToDictionary(teilstrecke => teilstrecke, teilstrecke => teilstrecke.Rohr);
        bool backtrackMethode(ITeilLösungsKnoten teilLösung) =>
            BackTrackBisFehlenderDruckErzeugtWerdenKann(
                fließweg,
                indexVonStartTeilstrecke,
                teilLösung,
                fehlenderDruck,
                startFließwegTeilstrecken,
                zuletztGewählteRohre,
                nurDruckverlusteAusRohrreibungBerücksichtigen,
                maxDruckUnterschreitung,
                rohrverjüngungInEinzelanschluss);

        return backtrackMethode;
    }

    /// <summary>
    /// Returns true when the node is a suitable point to resume from: its section lies before
    /// startIndex, and enlarging pipes from there to startIndex can save at least fehlenderDruck.
    /// On the first section, true also ends the search after the flow path has been checked and, if
    /// needed, marked. False lets the caller keep testing other nodes.
    /// </summary>
    private static bool BackTrackBisFehlenderDruckErzeugtWerdenKann(
        DimensionierungsFließweg fließweg,
        int startIndex,
        ITeilLösungsKnoten teilLösung,
        DruckVerlust fehlenderDruck,
        IList<Teilstrecke> startFließwegTeilstrecken,
        IDictionary<Teilstrecke, IRohr> zuletztGewählteRohre,
        bool nurDruckverlusteAusRohrreibungBerücksichtigen,
        DruckVerlust maxDruckUnterschreitung,
        bool rohrverjüngungInEinzelanschluss)
    {
        // Both range markers are reset to -1 on every call, including calls that return false.
        fließweg.StartTeilstreckenMitMaximalemRohr = -1;
        fließweg.EndeTeilstreckenMitMaximalemRohr = -1;
        if (teilLösung.IstRoot)
        {
            // Wird kein Rohr gefunden, welches die fehlende Druckdifferenz ausgleicht, ist dieser Fließweg nicht dimensionierbar
            return false;
        }

        var dimensionierungsTeilstrecke = teilLösung.AktuelleDimensionierungsTeilstrecke;
        var indexVorgängerTeilstrecke = startFließwegTeilstrecken.IndexOf(dimensionierungsTeilstrecke.Teilstrecke);
        // A section that is not on the captured flow path, or lies at or after the start section,
        // can never be the resume point.
        if (indexVorgängerTeilstrecke < 0 || indexVorgängerTeilstrecke >= startIndex)
        {
            // Wenn die Vorgänger-Teilstrecke auf dem Fließweg nicht vorhanden ist oder sie hinter der Start-Teilstrecke liegt, darf die Backtrack-Methode nicht ausgeführt werden
            return false;
        }

        var druckVerlustBisher = BerechneDruckVerlustFürTeilstreckenSequenz(
            fließweg,
            indexVorgängerTeilstrecke,
            startIndex,
            zuletztGewählteRohre,
            nurDruckverlusteAusRohrreibungBerücksichtigen);
        var minDruckVerlustFürRestlicheTeilstrecken = BerechneMinimalenDruckVerlustFürTeilstreckenSequenz(
            fließweg,
            indexVorgängerTeilstrecke,
            startIndex,
            nurDruckverlusteAusRohrreibungBerücksichtigen,
            rohrverjüngungInEinzelanschluss);
        // This is the loss that could be saved by switching to the largest fitting pipes. Example:
        // druckVerlustBisher 500 and minimum 320 give 180. With fehlenderDruck 150 and at least
        // one available pipe, the result is true. With fehlenderDruck 200 the code goes on to the
        // index-0 check.
        var mindestRestdruckVerlust = druckVerlustBisher - minDruckVerlustFürRestlicheTeilstrecken;
        if (mindestRestdruckVerlust >= fehlenderDruck && dimensionierungsTeilstrecke.VerfügbareRohre.Any())
        {
            return true;
        }

        // Only the first section of the flow path gets this final check, because no earlier
        // section is left to backtrack to.
        if (indexVorgängerTeilstrecke == 0)
        {
            // Wenn der Fließweg nicht dimensionierbar ist, wird er als nicht dimensionierbar markiert und der Backtrack bricht ab
            if (!nurDruckverlusteAusRohrreibungBerücksichtigen &&
                !dimensionierungsTeilstrecke.IstNichtDimensionierbar &&
                dimensionierungsTeilstrecke.VerfügbareRohre.Any())
            {
                // The minimum loss here covers the whole flow path, from index 0 to the last
                // section, not just the range up to startIndex.
                var minDruckVerlust = BerechneMinimalenDruckVerlustFürTeilstreckenSequenz(
                    fließweg,
                    0,
                    fließweg.Teilstrecken.Length - 1,
                    nurDruckverlusteAusRohrreibungBerücksichtigen,
                    rohrverjüngungInEinzelanschluss);
                // Available pressure widened by the allowed undershoot. Example: 2000 plus 300
                // gives 2300. A whole-path minimum loss of 2100 is below that, so the path still
                // counts as dimensionable and the method returns true without marking it.
                var druckUnterschreitung = fließweg.Fließweg.VerfügbarerDruck + maxDruckUnterschreitung;
                // Adding the minimum loss to a zero pressure gives a value that can be compared
                // with druckUnterschreitung.
                var druckverlustMitVariablerUnterschreitung = Druck.Zero + minDruckVerlust;
                if (druckUnterschreitung > druckverlustMitVariablerUnterschreitung)
                {
                    return true;
                }
            }

            // The path is marked whenever the earlier checks fail, and always when only
            // pipe-friction losses are considered. The method still returns true, so the backtrack
            // stops here.
            DimensionierbareFließwegeErmittlungsRegel.MarkiereFließwegAlsNichtDimensionierbar(fließweg, rohrverjüngungInEinzelanschluss);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Adds up the losses of the sections from indexErsteTeilstrecke to endIndex, both included.
    /// Each section's pipe, and its predecessor's pipe, come from teilstreckenRohre. A section
    /// missing from that dictionary causes a lookup exception.
    /// </summary>
    private static DruckVerlust BerechneDruckVerlustFürTeilstreckenSequenz(
        DimensionierungsFließweg fließweg,
        int indexErsteTeilstrecke,
        int endIndex,
        IDictionary<Teilstrecke, IRohr> teilstreckenRohre,
        bool nurDruckverlusteAusRohrreibungBerücksichtigen)
    {
        var dimensionierungsDruckverlust = DruckVerlust.Zero;
        // For a range that starts mid-path, the section just before it supplies the first
        // predecessor pipe, so the first section's transition fittings are included.
        Teilstrecke vorhergehendeTeilstrecke = indexErsteTeilstrecke > 0 ? fließweg.Teilstrecken[indexErsteTeilstrecke - 1].Teilstrecke : null;
        for (var i = indexErsteTeilstrecke; i <= endIndex; i++)
        {
            var teilstrecke = fließweg.Teilstrecken[i];
            var rohr = teilstreckenRohre[teilstrecke.Teilstrecke];
            var rohrVonVorgängerTeilstrecke = vorhergehendeTeilstrecke is not null
                ? teilstreckenRohre[vorhergehendeTeilstrecke]
                : null;
            dimensionierungsDruckverlust += GetDimensionierungsDruckverluste(
                fließweg.RohrOptions,
                teilstrecke,
                rohr,
                rohrVonVorgängerTeilstrecke,
                nurDruckverlusteAusRohrreibungBerücksichtigen);
            vorhergehendeTeilstrecke = teilstrecke.Teilstrecke;
        }

        return dimensionierungsDruckverlust;
    }

    /// <summary>
    /// Public entry point for the minimum-loss calculation; both bounds are inclusive.
    /// </summary>
    public static DruckVerlust BerechneMinimalenDruckVerlustFürTeilstreckenSequenz(
        DimensionierungsFließweg fließweg,
        int indexErsteTeilstrecke,
        int indexLetzteTeilstrecke,
        bool nurDruckverlusteAusRohrreibungBerücksichtigen,
        bool rohrverjüngungInEinzelanschluss)
    {
        return BerechneMinimalenDruckVerlustFürRohreKleinerGleichReferenzRohr(
            fließweg,
            indexErsteTeilstrecke,
            indexLetzteTeilstrecke,
            nurDruckverlusteAusRohrreibungBerücksichtigen,
            rohrverjüngungInEinzelanschluss);
    }

    /// <summary>
    /// Walks the inclusive range and gives each section the largest pipe that fits after the pipe
    /// chosen for the section before it. The starting predecessor is the current pipe of the
    /// section before the range.
    /// </summary>
    private static DruckVerlust BerechneMinimalenDruckVerlustFürRohreKleinerGleichReferenzRohr(
        DimensionierungsFließweg fließweg,
        int indexErsteTeilstrecke,
        int indexLetzteTeilstrecke,
        bool nurDruckverlusteAusRohrreibungBerücksichtigen,
        bool rohrverjüngungInEinzelanschluss)
    {
        var dimensionierungsDruckverlust = DruckVerlust.Zero;
        var rohrVonVorgängerTeilstrecke = indexErsteTeilstrecke > 0
            ? fließweg.Teilstrecken[indexErsteTeilstrecke - 1].Rohr
            : null;
        for (var i = indexErsteTeilstrecke; i <= indexLetzteTeilstrecke; i++)
        {
            var teilstrecke = fließweg.Teilstrecken[i];
            var ausgewähltesRohr = GetGrößtesRohrDessenNennweitePasst(fließweg, i, rohrVonVorgängerTeilstrecke, rohrverjüngungInEinzelanschluss);
            // If no fitting pipe is found, the section's current pipe is used instead, so the sum
            // still contains a value for every section.
            ausgewähltesRohr ??= teilstrecke.Rohr;
            var dimensionierungsDruckverlustDieserStrecke = GetDimensionierungsDruckverluste(
                fließweg.RohrOptions,
                teilstrecke,
                ausgewähltesRohr,
                rohrVonVorgängerTeilstrecke,
                nurDruckverlusteAusRohrreibungBerücksichtigen);
            dimensionierungsDruckverlust += dimensionierungsDruckverlustDieserStrecke;
            // The chosen pipe, not the section's current one, becomes the reference for the next
            // section, so the choices build on each other along the range.
            rohrVonVorgängerTeilstrecke = ausgewähltesRohr;
        }

        return dimensionierungsDruckverlust;
    }

    /// <summary>
    /// Looks up the section and its predecessor by index. Index 0 has no predecessor.
    /// </summary>
    public static IRohr GetGrößtesRohrDessenNennweitePasst(
        DimensionierungsFließweg fließweg,
        int teilstreckenIndex,
        IRohr? referenzRohr,
        bool rohrverjüngungInEinzelanschluss)
    {
        var teilstrecke = fließweg.Teilstrecken[teilstreckenIndex];
        var vorgängerteilstrecke = teilstreckenIndex > 0 ? fließweg.Teilstrecken[teilstreckenIndex - 1] : null;
        return GetGrößtesRohrDessenNennweitePasst(
            teilstrecke,
            vorgängerteilstrecke,
            referenzRohr,
            rohrverjüngungInEinzelanschluss);
    }

    /// <summary>
    /// With no reference pipe passed, the predecessor section's current pipe limits the choice.
    /// </summary>
    public static IRohr GetGrößtesRohrDessenNennweitePasst(
        DimensionierungsTeilstrecke teilstrecke,
        DimensionierungsTeilstrecke? vorgängerTeilstrecke,
        bool rohrverjüngungInEinzelanschluss)
    {
        return GetGrößtesRohrDessenNennweitePasst(
            teilstrecke,
            vorgängerTeilstrecke,
            null,
            rohrverjüngungInEinzelanschluss);
    }

    /// <summary>
    /// Returns the section's only selectable pipe when there is just one, which is null if
    /// VerfügbareRohre is empty. Otherwise referenzRohr, or else the predecessor's pipe, sets the
    /// limit for the choice.
    /// </summary>
    private static IRohr GetGrößtesRohrDessenNennweitePasst(
        DimensionierungsTeilstrecke teilstrecke,
        DimensionierungsTeilstrecke? vorgängerTeilstrecke,
        IRohr? referenzRohr,
        bool rohrverjüngungInEinzelanschluss)
    {
        if (teilstrecke.IstNurEinEinzigesRohrAuswählbar())
        {
            return teilstrecke.VerfügbareRohre.FirstOrDefault();
        }

        var vorgängerRohr = referenzRohr ?? vorgängerTeilstrecke?.Rohr;
        // Where a nominal-size increase is allowed, the pick is the last available pipe that is
        // not smaller than the predecessor and less than two nominal sizes larger. That means the
        // same size or one step up.
        if (vorgängerTeilstrecke is not null &&
            teilstrecke.Teilstrecke.IstNennweitenVergrößerungErlaubt(
                vorgängerTeilstrecke.Teilstrecke,
                rohrverjüngungInEinzelanschluss))
        {
            var fallleitungsRohr = vorgängerRohr;
            IRohr? gewähltesRohr = teilstrecke.VerfügbareRohre.LastOrDefault(
                r => !r.IstRohrKleiner(fallleitungsRohr) && !teilstrecke.IstRohrMindestens_N_NennweitenGrößer(r, fallleitungsRohr, 2));
            if (gewähltesRohr is null)
            {
                // Fallbacks use AlleRohre: if every pipe is smaller than the predecessor, take the
                // last available pipe. If every pipe is at least two sizes larger, take the first
                // available pipe. In any other case the result stays null.
                if (teilstrecke.AlleRohre.All(r => r.IstRohrKleiner(fallleitungsRohr)))
                {
                    gewähltesRohr = teilstrecke.VerfügbareRohre.LastOrDefault();
                }
                else if (teilstrecke.AlleRohre.All(r => teilstrecke.IstRohrMindestens_N_NennweitenGrößer(r, fallleitungsRohr, 2)))
                {
                    gewähltesRohr = teilstrecke.VerfügbareRohre.FirstOrDefault();
                }
            }

            return gewähltesRohr;
        }

        // Without an allowed increase, this takes the last entry of VerfügbareRohre that is not
        // larger than the predecessor pipe. With no predecessor pipe, that is simply the last
        // available pipe.
        IRohr rohr = teilstrecke.VerfügbareRohre
            .Reverse()
            .ToArray()
            .FirstOrDefault(rohr => !IstRohrGrößerAlsDasVorhergehendeRohr(rohr, vorgängerRohr));
        return rohr;
    }

    /// <summary>
    /// False when there is no predecessor pipe, so any pipe passes.
    /// </summary>
    public static bool IstRohrGrößerAlsDasVorhergehendeRohr(IRohr rohr, IRohr? vorgängerRohr)
    {
        return vorgängerRohr is not null && vorgängerRohr.IstRohrKleiner(rohr);
    }

    /// <summary>
    /// Reads a section's target loss as if it had the given pipe. The pipe is set only when it is a
    /// different instance from the current one, and the nominal-size-dependent parts are recomputed
    /// with it. Afterwards the original pipe and its parts are restored, or the section is reset if
    /// it had no pipe.
    /// </summary>
    private static DruckVerlust GetDimensionierungsDruckverluste(
        RohrOptions rohrOptions,
        DimensionierungsTeilstrecke dimensionierungsTeilstrecke,
        IRohr rohr,
        IRohr? rohrVonVorgängerTeilstrecke,
        bool nurDruckverlusteAusRohrreibungBerücksichtigen)
    {
        var ursprünglichesRohr = dimensionierungsTeilstrecke.Teilstrecke.Rohr;
        var rohrWechselnUndZurückSetzen = !ReferenceEquals(ursprünglichesRohr, rohr);
        if (rohrWechselnUndZurückSetzen)
        {
            dimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, rohr, rohrVonVorgängerTeilstrecke);
        }

        // The flag picks either the pipe-friction loss alone or the full dimensioning losses from
        // the same target data.
        var result = nurDruckverlusteAusRohrreibungBerücksichtigen
            ? dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().DruckVerlustAusRohrreibung
            : dimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().RohrDimensionierungsDruckverluste;
        if (rohrWechselnUndZurückSetzen)
        {
            if (ursprünglichesRohr is not null)
            {
                // The original pipe is restored with the same predecessor pipe that was used for
                // the trial, not the predecessor's actual current pipe.
                dimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, ursprünglichesRohr, rohrVonVorgängerTeilstrecke);
            }
            else
            {
                dimensionierungsTeilstrecke.ResetRohrUndAuslegungsErgebnis();
            }
        }

        return result;
    }

    /// <summary>
    /// Backtrack predicate to find the previous Teilstrecke with any alternative Rohr to the currently chosen Rohr.
    /// </summary>
    public static Predicate<ITeilLösungsKnoten> GetPredicateFürBacktrackBisVorgängerTeilstreckeMitVerfügbarenRohr(
        ITeilLösungsKnoten startKnoten,
        DimensionierungsFließweg ersterFließweg,
        InvalidFließwegUndTeilstreckeException exception)
    {
        // A start node on the first section, or with a negative index, throws right away, before
        // any predicate is created. The given exception takes precedence over the generic one.
        if (startKnoten.IndexDerTeilstreckeImFließweg <= 0)
        {
            if (exception is not null)
            {
                throw exception;
            }

            var dimensionierungsFließweg = startKnoten.AktuellerDimensionierungsFließweg ?? ersterFließweg;
            throw new DimensionierungsException(
                dimensionierungsFließweg.Fließweg,
                dimensionierungsFließweg.Fließweg.Teilstrecken.First(),
                DitaTextFactory.FliesswegNichtDimensionierbar(@"Keine passende Rohr-Dimensionierung gefunden"));
        }

        var startFließweg = startKnoten.AktuellerDimensionierungsFließweg.Fließweg;
        // The section order is captured once, so IndexOf in the predicate refers to the start flow
        // path.
        var fließwegTeilstrecken = new List<Teilstrecke>(startFließweg.Teilstrecken);
        bool backtrackBisTeilstreckeMitWeiteremVerfügbarenRohr(ITeilLösungsKnoten teilLösungsKnoten) =>
            IstKnotenVonVorgängerTeilstreckeMitWeiteremVerfügbarenRohr(
                teilLösungsKnoten,
                fließwegTeilstrecken,
                startFließweg,
                startKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke,
                startKnoten.IndexDerTeilstreckeImFließweg,
                exception);

        return backtrackBisTeilstreckeMitWeiteremVerfügbarenRohr;
    }

    /// <summary>
    /// Reaching the root throws instead of returning false, so a failed search always ends in an
    /// exception. A node matches only if its section lies before the start section on the captured
    /// flow path and still has available pipes.
    /// </summary>
    private static bool IstKnotenVonVorgängerTeilstreckeMitWeiteremVerfügbarenRohr(
        ITeilLösungsKnoten teilLösungsKnoten,
        IList<Teilstrecke> fließwegTeilstrecken,
        IFließweg fließwegVonStartTeilstrecke,
        Teilstrecke startTeilstrecke,
        int indexVonStartTeilstrecke,
        InvalidFließwegUndTeilstreckeException exception)
    {
        if (teilLösungsKnoten.IstRoot)
        {
            if (exception is not null)
            {
                throw exception;
            }

            throw new DruckentwässerungsFließwegNichtDimensionierbarException(
                fließwegVonStartTeilstrecke,
                startTeilstrecke,
                DitaTextFactory.TeilstreckeVonFliesswegLaesstSichNichtDimensionieren($"{startTeilstrecke.Merkmale.TeilstreckenNummer} ({startTeilstrecke.TeilstreckenId})"));
        }

        var indexDerTeilstreckeAufEinemStatischenFließweg = fließwegTeilstrecken.IndexOf(teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke);

        if (indexDerTeilstreckeAufEinemStatischenFließweg < 0 || indexDerTeilstreckeAufEinemStatischenFließweg >= indexVonStartTeilstrecke)
        {
            return false;
        }

        if (!teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Any())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Backtrack predicate to find the previous Teilstrecke that is not an Einzelanschluss with any alternative Rohr to the currently chosen Rohr.
    /// </summary>
    public static Predicate<ITeilLösungsKnoten> GetPredicateFürBacktrackBisNichtEinzelMitVerfügbaremRohr(
        ITeilLösungsKnoten startKnoten,
        DimensionierungsFließweg ersterFließweg)
    {
        // Same early check as the previous predicate, but always with the generic exception,
        // because no exception can be passed in here.
        if (startKnoten.IndexDerTeilstreckeImFließweg <= 0)
        {
            var dimensionierungsFließweg = startKnoten.AktuellerDimensionierungsFließweg ?? ersterFließweg;
            throw new DimensionierungsException(
                dimensionierungsFließweg.Fließweg,
                dimensionierungsFließweg.Fließweg.Teilstrecken.First(),
                DitaTextFactory.FliesswegNichtDimensionierbar(@"Keine passende Rohr-Dimensionierung gefunden"));
        }

        var startFließweg = startKnoten.AktuellerDimensionierungsFließweg.Fließweg;

        bool backtrackBisTeilstreckeMitWeiteremVerfügbarenRohr(ITeilLösungsKnoten teilLösungsKnoten) => IstKnotenVonNichtEinzelAnschlussMitWeiteremVerfügbarenRohr(
            teilLösungsKnoten,
            startFließweg,
            startKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke,
            startKnoten.IndexDerTeilstreckeImFließweg);

        return backtrackBisTeilstreckeMitWeiteremVerfügbarenRohr;
    }

    /// <summary>
    /// Unlike the previous predicate, this one does not check where the node's section lies on the
    /// flow path. It only skips stack sections and sections with no available pipes. Its root
    /// exception gives the start index plus one instead of the section number.
    /// </summary>
    private static bool IstKnotenVonNichtEinzelAnschlussMitWeiteremVerfügbarenRohr(
        ITeilLösungsKnoten teilLösungsKnoten,
        IFließweg fließwegVonStartTeilstrecke,
        Teilstrecke startTeilstrecke,
        int indexVonStartTeilstrecke)
    {
        if (teilLösungsKnoten.IstRoot)
        {
            throw new DruckentwässerungsFließwegNichtDimensionierbarException(
                fließwegVonStartTeilstrecke,
                startTeilstrecke,
                DitaTextFactory.TeilstreckeVonFliesswegLaesstSichNichtDimensionieren($"{indexVonStartTeilstrecke + 1} ({startTeilstrecke.TeilstreckenId})"));
        }

        // Stack sections are skipped, so the search steps past them to the next eligible section.
        if (teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.Teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung)
        {
            // Es soll nie auf Fallleitungen (innerhalb (stehender) Fallleitungen) gegangen werden
            return false;
        }

        // A section with no pipes left cannot offer an alternative, so the search moves past it.
        if (!teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Any())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Backtrack predicate to find the first Teilstrecke of the first Fließweg.
    /// </summary>
    public static Predicate<ITeilLösungsKnoten> BacktrackBisErsteTeilstreckeErsterFließweg(DimensionierungsFließweg ersterFließweg)
    {
        // The local function matches only the node that belongs to the same flow path instance as
        // ersterFließweg and has no previous section, so the search goes back to the very start of
        // the first flow path.
        return BackTrackPredicate;

        bool BackTrackPredicate(ITeilLösungsKnoten teilLösungsKnoten) => ReferenceEquals(teilLösungsKnoten.AktuellerDimensionierungsFließweg, ersterFließweg) &&
                    teilLösungsKnoten.VorhergehendeDimensionierungsTeilstrecke is null;
    }
}
