/*
 * Builds the nodes of a backtracking search that assigns a pipe to each section of a pressure
 * drainage network, walking the dimensioning paths in array order and each path's sections in
 * order. A node is only a position (path index, section index) in an array shared by every node;
 * GetRoot starts at (-1,-1), and FindeErsteLösungFürNächsteOffeneTeilstrecke steps past already
 * dimensioned sections and then picks a pipe for the next open one. The choice splits the pressure
 * still available on the path over the sections that are free to size, weighted by length and a
 * loss factor, and takes the pipe whose friction loss lies closest to that ideal, falling back to
 * the largest pipe the nominal size rules allow. When nothing fits, null is returned with a
 * predicate that tells the caller how far to backtrack, and the cause is recorded per flow path in
 * a static dictionary shared by all nodes until ClearAllBacktrackReasons empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;

/// <summary>
/// Represents a node in the tree of possible solutions.
/// </summary>
/// <remarks>
/// This node is a reference to a certain dimensioning site + pipe selection at this location.
/// It's intended to support the backtracking algorithm.
/// </remarks>
internal class TeilLösungsKnoten : ITeilLösungsKnoten
{
  /// <summary>
  /// Read-only switches and constants fixed by their initializers; the constructor sets none of
  /// them, so every node of a tree works with the same values. _maxFactor is the upper end of the
  /// loss factor computed in BerechneDruckVerlustFaktor.
  /// </summary>
  private readonly bool _erlaubeUnterdimensionierungFallsBestMatch = true;
  private readonly bool _dimensionierungsFaktorBerücksichtigen = true;
  private readonly bool _dynamischerDimensionierungsFaktor;
  private readonly bool _festgelegteTeilstreckenMitRealDruckRechnen = true;
  private readonly Verhältnis _dimensionierungsFaktor = Verhältnis.Eins;
  private readonly RohrOptions _rohrOptions;
  private readonly double _maxFactor = 200;
  private readonly bool _hauptVerteilungsleitungenTendenziellKleiner = true;
  private readonly int _indexFließweg;

  /// <summary>
  /// Static, so it is shared by all nodes of all trees: at most one backtrack cause per flow path,
  /// replaced by each new registration, read by TryGetLastFließwegException and emptied only by
  /// ClearBacktrackReason for one path or ClearAllBacktrackReasons for all.
  /// </summary>
  private static readonly IDictionary<IDruckentwässerungsFließweg, DimensionierungsException> FließwegExceptions =
    new Dictionary<IDruckentwässerungsFließweg, DimensionierungsException>();

  /// <summary>
  /// Private, so nodes come only from GetRoot, from stepping forward in
  /// ErweitereLösungUmEineTeilstrecke and from the pseudo node for the last section; rohrOptions
  /// must not be null, and the array is stored as passed, so every derived node refers to the same
  /// array object.
  /// </summary>
  private TeilLösungsKnoten(
    RohrOptions rohrOptions,
    DimensionierungsFließweg[] dimensionierungsFließwegCollection,
    int indexFließweg,
    int indexDerTeilstreckeImFließweg
  )
  {
    DimensionierungsFließwegCollection = dimensionierungsFließwegCollection;
    _rohrOptions = rohrOptions ?? throw new ArgumentNullException(nameof(rohrOptions));
    _indexFließweg = indexFließweg;
    IndexDerTeilstreckeImFließweg = indexDerTeilstreckeImFließweg;
  }

  /// <summary>
  /// A node stores only indices into this array; all section and pipe state lives in the referenced
  /// objects.
  /// </summary>
  private DimensionierungsFließweg[] DimensionierungsFließwegCollection { get; }

  /// <summary>
  /// Index of the current dimensioning site in the current dimensioning way.
  /// </summary>
  public int IndexDerTeilstreckeImFließweg { get; }

  /// <summary>
  /// The root has index -1 for both path and section and points at no section, so the properties
  /// below return null or false for it.
  /// </summary>
  public bool IstRoot => _indexFließweg < 0;

  public DimensionierungsFließweg AktuellerDimensionierungsFließweg => IstRoot ? null : DimensionierungsFließwegCollection[_indexFließweg];

  public DimensionierungsTeilstrecke AktuelleDimensionierungsTeilstrecke => IstRoot ? null : AktuellerDimensionierungsFließweg.Teilstrecken[IndexDerTeilstreckeImFließweg];

  /// <summary>
  /// The pressure checks use this to pick the minimum-deviation message rather than the
  /// not-enough-pressure one.
  /// </summary>
  public bool IstLetzteTeilstreckeVonFließweg => !IstRoot && IndexDerTeilstreckeImFließweg == AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1;

  public DimensionierungsTeilstrecke VorhergehendeDimensionierungsTeilstrecke
  {
    get
    {
      // Looks back only inside the current path: the first section of a path (index 0) and the
      // root (index -1) have no predecessor, even when earlier paths were already dimensioned.
      if (IndexDerTeilstreckeImFließweg <= 0)
        return null;

      if (AktuellerDimensionierungsFließweg == null)
        return null;

      return AktuellerDimensionierungsFließweg.Teilstrecken[IndexDerTeilstreckeImFließweg - 1];
    }
  }

  /// <summary>
  /// Keyed by the exception's flow path, so a later cause for the same path replaces the earlier
  /// one.
  /// </summary>
  public void RegisterBacktrackReason(DimensionierungsException exception) => FließwegExceptions[exception.Fließweg] = exception;

  public void ClearBacktrackReason()
  {
    if (AktuellerDimensionierungsFließweg != null &&
      FließwegExceptions.ContainsKey(AktuellerDimensionierungsFließweg.Fließweg)
    )
      FließwegExceptions.Remove(AktuellerDimensionierungsFließweg.Fließweg);
  }

  /// <summary>
  /// Needed before a new search because the dictionary outlives the nodes; otherwise causes from an
  /// earlier run would still reach the backtrack predicates.
  /// </summary>
  internal static void ClearAllBacktrackReasons() => FließwegExceptions.Clear();

  /// <summary>
  /// Returns the cause of the path that comes latest in the collection order, scanning the array
  /// back to front; for the root it returns null without looking. Example: with causes stored for
  /// paths 0 and 2 of three, path 2's cause is returned, whichever path this node is on.
  /// </summary>
  private DimensionierungsException TryGetLastFließwegException()
  {
    if (AktuellerDimensionierungsFließweg == null)
      return null;

    foreach (var dimensionierungsFließweg in Enumerable.Reverse(DimensionierungsFließwegCollection).ToArray())
    {
      if (FließwegExceptions.TryGetValue(dimensionierungsFließweg.Fließweg, out var exception))
        return exception;
    }

    return null;
  }

  /// <summary>
  /// Starting point of the search; its first extension lands on section 0 of path 0.
  /// </summary>
  public static ITeilLösungsKnoten GetRoot(RohrOptions rohrOptions, DimensionierungsFließweg[] dimensionierungsFließwegCollection) =>
    new TeilLösungsKnoten(rohrOptions, dimensionierungsFließwegCollection, -1, -1);

  /// <summary>
  /// Returns the next section that got a pipe, or a dimensioned last section of a path, or the
  /// pseudo node after the last section; null with a predicate asks the caller to backtrack, null
  /// without one means this node already was the last position.
  /// </summary>
  public ITeilLösungsKnoten FindeErsteLösungFürNächsteOffeneTeilstrecke(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, DimensionierungsParameter dimensionierungsParameter)
  {
    backtrackBisTeilLösung = null;

    // Get the next section until the end of the line is reached or an undimensioned section is found.
    var teilLösung = this;
    // Whether the section most recently reached already carried a dimensioned pipe; starting with
    // false makes running off the end directly from this node return null instead of the pseudo
    // node.
    var letzterKoFassP = false;
    do
    {
      teilLösung = teilLösung.ErweitereLösungUmEineTeilstrecke();

      if (teilLösung == null)
      {
        // If the current node is the last dimensioned node, then
        // we also create the dummy node for the last individual section to be dimensioned here,
        // because it differs from all other sections, and it is always dimensioned to last in Solution Finding.
        if (letzterKoFassP)
        {
          // Reached only after at least one already dimensioned section was stepped over.
          return ErzeugeKnotenFürLetzteZuDimensionierendeTeilstrecke();
        }

        return null;
      }

      // Already dimensioned sections are stepped over, so the loop stops at the first section that
      // still needs a pipe.
      letzterKoFassP = teilLösung.AktuelleDimensionierungsTeilstrecke.IstDimensionierteTeilstrecke;
      if (letzterKoFassP == true)
      {
        // A dimensioned section at the end of a path, beyond its first position and still
        // dimensionable, ends the walk and is returned as it is instead of stepping into the next
        // path.
        if (teilLösung.IndexDerTeilstreckeImFließweg > 0 &&
          teilLösung.IndexDerTeilstreckeImFließweg == teilLösung.AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1 && // btw. letzte Teilstrecke im Fließweg
          !teilLösung.AktuelleDimensionierungsTeilstrecke.IstNichtDimensionierbar
        )
        {
          // Its current pipe is marked as tried, but only while that pipe is still among the
          // available ones.
          if (teilLösung.AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Contains(teilLösung.AktuelleDimensionierungsTeilstrecke.Rohr))
          {
            teilLösung.AktuelleDimensionierungsTeilstrecke.MarkiereRohrAlsProbiert(teilLösung.AktuelleDimensionierungsTeilstrecke.Rohr);
          }
          return teilLösung;
        }
      }
    } while (letzterKoFassP);

    // Setze die Teilstrecke auf eine Teillösung mit einem zulässigen Rohr.
    try
    {
      // Only the first open section gets a pipe here, and its node is returned on success.
      if (teilLösung.WähleNächstesVerfügbaresRohr(out backtrackBisTeilLösung, dimensionierungsParameter))
      {
        return teilLösung;
      }
    }
    catch (Exception)
    {
      // If the choice throws, for example the cause raised at a path's first section, the
      // section's selection is reset before rethrowing so no half-set pipe remains.
      teilLösung.ResetAuswahl();
      throw;
    }

    // When the pipe choice gave no backtrack target, a default predicate is built from the first
    // path and the most recently registered cause.
    if (backtrackBisTeilLösung == null)
    {
      // If no rules for backtracking have been issued at all, 
      // it is determined which predecessor site has at least one suitable pipe available.
      backtrackBisTeilLösung = BacktrackMethoden.GetPredicateFürBacktrackBisVorgängerTeilstreckeMitVerfügbarenRohr(teilLösung, DimensionierungsFließwegCollection.First(), TryGetLastFließwegException());
    }

    return null;
  }

  /// <summary>
  /// Erzeugt einen Pseudo TeilLösungsKnoten nach der vorerst letzten berechneten Teilstrecke.
  /// Dieser TeilLösungsKnoten dient später dazu die gesamte Dimensionierung anzustoßen.
  /// </summary>
  /// <returns>Pseudo TeilLösungsKnoten oder null.</returns>
  private ITeilLösungsKnoten ErzeugeKnotenFürLetzteZuDimensionierendeTeilstrecke()
  {
    // The pseudo node points at the last section of the last path, so IstVollständigeLösung is
    // true for it.
    var letzterDimensionierungsFließweg = DimensionierungsFließwegCollection[DimensionierungsFließwegCollection.Length - 1];

    return new TeilLösungsKnoten(
      _rohrOptions,
      DimensionierungsFließwegCollection,
      DimensionierungsFließwegCollection.Length - 1,
      letzterDimensionierungsFließweg.Teilstrecken.Length - 1);
  }

  /// <summary>
  /// A failure at a path's first section cannot be resolved by going back within that path, so the
  /// cause is thrown; at any later index the method just returns and the caller backtracks.
  /// </summary>
  private void WerfeExceptionFallsErsteTeilstreckeVonFließweg(DimensionierungsException exception)
  {
    // If this is the first dimensioning section of the line,
    // then the current line is not solvable.

    // The reason is in the first dimension site
    if (IndexDerTeilstreckeImFließweg == 0)
      throw exception;
  }

  /// <summary>
  /// Returns a new node one position further and leaves this node unchanged: next section in the
  /// same path, else section 0 of the next path, else null. Example: with paths of 3 and 2
  /// sections, (0,2) goes to (1,0) and (1,1) gives null.
  /// </summary>
  private TeilLösungsKnoten ErweitereLösungUmEineTeilstrecke()
  {
    int letzterXFließweg, letzterIndexDerTeilsteckeImFließweg;
    if (IstRoot)
    {
      letzterXFließweg = 0;
      letzterIndexDerTeilsteckeImFließweg = 0;
    }
    else
    {
      letzterXFließweg = _indexFließweg;
      letzterIndexDerTeilsteckeImFließweg = IndexDerTeilstreckeImFließweg + 1;
    }

    var letzterFließweg = DimensionierungsFließwegCollection[letzterXFließweg];
    if (letzterIndexDerTeilsteckeImFließweg < letzterFließweg.Teilstrecken.Length)
    {
      return new TeilLösungsKnoten(_rohrOptions, DimensionierungsFließwegCollection, letzterXFließweg, letzterIndexDerTeilsteckeImFließweg);
    }

    letzterXFließweg++;
    letzterIndexDerTeilsteckeImFließweg = 0;
    if (letzterXFließweg < DimensionierungsFließwegCollection.Length)
    {
      return new TeilLösungsKnoten(_rohrOptions, DimensionierungsFließwegCollection, letzterXFließweg, letzterIndexDerTeilsteckeImFließweg);
    }

    return null;
  }

  /// <summary>
  /// Sets a pipe on the current section and returns true, or returns false with a backtrack
  /// predicate; the root always returns false. Cases are checked in order: sections that cannot be
  /// dimensioned, sections with exactly one choice, the pressure-based choice while
  /// _dimensionierungsFaktorBerücksichtigen is set, else the first available pipe.
  /// </summary>
  public bool WähleNächstesVerfügbaresRohr(out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung, DimensionierungsParameter dimensionierungsParameter)
  {
    backtrackBisTeilLösung = null;

    if (IstRoot)
      return false;

    // Reasons from earlier tries at this section are cleared first, so only the reason for the
    // pipe chosen now is kept.
    AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsGründe.ClearIterativeGründe();

    IRohr rohr;

    // First treat special situations that reach a dimensioning site:
    if (AktuelleDimensionierungsTeilstrecke.IstNichtDimensionierbar)
    {
      // If there is another pipe left, select it, otherwise search in the preceding pipe sections
      rohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.SingleOrDefault();
      // SingleOrDefault above yields null when no pipe is left and throws if more than one
      // remains; null returns false without a predicate, leaving the backtrack target to the
      // caller.
      if (rohr == null)
      {
        return false;
      }

      // It is checked once again if the manual pipe selection is really valid and the selected pipe is set by it.
      AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, rohr, null);
      // This branch returns before the smaller pipes are marked as tried.
      AktuelleDimensionierungsTeilstrecke.MarkiereRohrAlsProbiert(rohr);
      return true;
    }
    else if (AktuelleDimensionierungsTeilstrecke.IstNurEinEinzigesRohrAuswählbar())
    {
      // An empty list leaves rohr null, which leads to the backtrack handling below.
      rohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.FirstOrDefault();
      if (rohr != null)
      {
        AktuelleDimensionierungsTeilstrecke.WähleVorgegebenesRohr(_rohrOptions, rohr);
      }
    }
    else if (_dimensionierungsFaktorBerücksichtigen)
    {
      rohr = WählePassendesRohr(dimensionierungsParameter, out backtrackBisTeilLösung);
    }
    else
    {
      rohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.FirstOrDefault();
      if (rohr == null)
      {
        // Es gibt kein Rohr mehr, setze Rohr auf Null und Rückgabe false.
        AktuelleDimensionierungsTeilstrecke.ResetRohrUndAuslegungsErgebnis();
      }
      else
      {
        AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, rohr, null);
        AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(DimensionierungsGrundlagen.Abwasser.VerfügbarerGeodDruck, AktuelleDimensionierungsTeilstrecke.IstGezielteRohrAuswahl());
      }
    }

    // Every branch that found no pipe ends here; a predicate from WählePassendesRohr is kept,
    // otherwise the default one toward a predecessor with an available pipe is built.
    if (rohr == null)
    {
      if (backtrackBisTeilLösung == null)
      {
        // If no rules for backtracking have been issued at all, 
        // it is determined which predecessor site has at least one suitable pipe available.
        backtrackBisTeilLösung = BacktrackMethoden.GetPredicateFürBacktrackBisVorgängerTeilstreckeMitVerfügbarenRohr(this, DimensionierungsFließwegCollection.First(), TryGetLastFließwegException());
      }

      return false;
    }

    // Both the chosen pipe and all smaller ones are marked as tried before true is returned.
    AktuelleDimensionierungsTeilstrecke.MarkiereKleinereRohreAlsProbiert(rohr);

    AktuelleDimensionierungsTeilstrecke.MarkiereRohrAlsProbiert(rohr);

    return true;
  }

  /// <summary>
  /// Get pipe for dimensioning site.<para />
  /// </summary>
  /// <remarks>
  /// Returns null if no suitable pipe is available.
  /// </remarks>
  private IRohr WählePassendesRohr(DimensionierungsParameter dimensionierungsParameter, out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
  {
    backtrackBisTeilLösung = null;
    if (!AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.Any())
      return null;

    DimensionierungsFließweg dimensionierungsFließweg;
    Druck druckVerfügbarAbTeilstrecke, feststehenderDruckverlustBerechneteTeilstrecken, druckverlustRest;
    DruckVerlust maxDruckUnterschreitung;
    Druck feststehenderDruckverlustRestlicheTeilstrecken;

    // Fallleitung is handled first.
    if (VorhergehendeDimensionierungsTeilstrecke?.Rohr != null && VorhergehendeDimensionierungsTeilstrecke.Teilstrecke.SindFallleitungOderVerzug(AktuelleDimensionierungsTeilstrecke.Teilstrecke))
    {
      var vorhergehendesRohr = VorhergehendeDimensionierungsTeilstrecke.Teilstrecke.Rohr;
      // For a fall line or offset after a sized section, the first available pipe at least as wide
      // as the previous one is taken, so the nominal size does not shrink; the pressure balance is
      // not evaluated for it.
      var rohrFallleitung = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre.FirstOrDefault(r => r.Nennweite >= vorhergehendesRohr.Nennweite);
      if (rohrFallleitung == null)
      {
        // Wenn es kein passendes Rohr gibt, dann Rückgabe Null.
        // Backtrackgrund wird in TeilLösungsKnoten.WähleNächstesVerfügbaresRohr gesetzt.
        return null;
      }

      AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, rohrFallleitung, null);
      AktuelleDimensionierungsTeilstrecke.MarkiereRohrAlsProbiert(rohrFallleitung);
      AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(DimensionierungsGrundlagen.Abwasser.NennweitenBeiDrFallleitungen, true);
      return rohrFallleitung;
    }

    // "blind" dimensioning paths check if the required amount of pressure is available.
    dimensionierungsFließweg = AktuellerDimensionierungsFließweg;
    druckVerfügbarAbTeilstrecke = dimensionierungsFließweg.Fließweg.VerfügbarerDruck.Value;
    feststehenderDruckverlustBerechneteTeilstrecken = AktuellerDimensionierungsFließweg.SummiereRohrDimensionierungsDruckverlusteBisTeilstrecke(AktuelleDimensionierungsTeilstrecke);
    // Pressure left for this section and all later ones: the path's available pressure minus the
    // summed losses of the sections up to this one.
    druckverlustRest = druckVerfügbarAbTeilstrecke - feststehenderDruckverlustBerechneteTeilstrecken;
    maxDruckUnterschreitung = AktuellerDimensionierungsFließweg.GetMaxDruckUnterschreitung(dimensionierungsParameter);
    // At or below zero: within the tolerance maxDruckUnterschreitung the largest fitting pipe is
    // taken, beyond it a cause is registered. Example: 100 hPa available and 105 hPa used with 10
    // hPa tolerance gives -5 hPa and the largest pipe; 115 hPa used gives -15 hPa and a cause.
    if (druckverlustRest <= Druck.Zero)
    {
      if (druckverlustRest <= Druck.Zero - maxDruckUnterschreitung)
      {
        // An available pressure of exactly zero marks the whole path as invalid and is thrown at
        // once, at any section index.
        if (druckVerfügbarAbTeilstrecke == Druck.Zero)
          throw new InvalidFließwegException(dimensionierungsFließweg.Fließweg, DitaTextFactory.DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa());

        var druckentwässerungsTeilstrecke = AktuelleDimensionierungsTeilstrecke.Teilstrecke;
        var backtrackException = IstLetzteTeilstreckeVonFließweg
          ? new DimensionierungsException(AktuellerDimensionierungsFließweg.Fließweg, druckentwässerungsTeilstrecke, DitaTextFactory.AW_DruckEntwaesserungMinAbweichungUnterschritten(druckVerfügbarAbTeilstrecke.GetGlobalDisplayStringInHPa(), Druck.FromHPa(-druckverlustRest.InHPa).GetGlobalDisplayStringInHPa()))
          : new DimensionierungsException(AktuellerDimensionierungsFließweg.Fließweg, druckentwässerungsTeilstrecke, DitaTextFactory.AW_NichtGenuegendDruckInTeilstrecke(druckVerfügbarAbTeilstrecke.GetGlobalDisplayStringInHPa(), Druck.FromHPa(-druckverlustRest.InHPa).GetGlobalDisplayStringInHPa()));
        // The message gives the available pressure and the shortfall as a positive value (-rest);
        // the cause is stored for the path and thrown only at index 0, elsewhere null returns and
        // WähleNächstesVerfügbaresRohr builds the predicate.
        RegisterBacktrackReason(backtrackException);
        WerfeExceptionFallsErsteTeilstreckeVonFließweg(backtrackException);

        return null;
      }
      else
      {
        return WähleGrößtesRohrDessenNennweitePasst(loggeZusatzGrößteZulässigeNennweiten: true, dimensionierungsParameter.RohrverjüngungInEinzelanschluss);
      }
    }

    // Losses that later sections will cause whatever pipe is chosen here: only sections counted as
    // fixed, summed from the path's end back to this section.
    feststehenderDruckverlustRestlicheTeilstrecken = BerechneFeststehendenDruckverlustRestlicheTeilstrecken();
    // Same two-step test against those fixed losses: a shortfall within the tolerance still gets
    // the largest fitting pipe, a larger one registers a cause reporting fixed losses minus rest.
    if (druckverlustRest <= feststehenderDruckverlustRestlicheTeilstrecken)
    {
      if (druckverlustRest <= feststehenderDruckverlustRestlicheTeilstrecken - maxDruckUnterschreitung)
      {
        var druckentwässerungsTeilstrecke = AktuelleDimensionierungsTeilstrecke.Teilstrecke;
        var backtrackException = new DimensionierungsException(AktuellerDimensionierungsFließweg.Fließweg, druckentwässerungsTeilstrecke, DitaTextFactory.AW_NichtGenuegendDruckInTeilstrecke(druckVerfügbarAbTeilstrecke.GetGlobalDisplayStringInHPa(), (feststehenderDruckverlustRestlicheTeilstrecken - druckverlustRest).GetGlobalDisplayStringInHPa()));
        RegisterBacktrackReason(backtrackException);
        WerfeExceptionFallsErsteTeilstreckeVonFließweg(backtrackException);

        return null;
      }
      else
      {
        return WähleGrößtesRohrDessenNennweitePasst(loggeZusatzGrößteZulässigeNennweiten: true, dimensionierungsParameter.RohrverjüngungInEinzelanschluss);
      }
    }

    // Only here does pressure remain beyond the fixed losses; the rest is passed as available
    // pressure and the fixed losses separately.
    return WählePassendesRohrBeiVerfügbaremDruck(dimensionierungsParameter, druckverlustRest, feststehenderDruckverlustRestlicheTeilstrecken, out backtrackBisTeilLösung);
  }

  /// <summary>
  /// Installs the pipe BacktrackMethoden finds for this path position and predecessor pipe and
  /// records the reason, with or without the note on the largest permitted nominal sizes; null
  /// leaves the section unchanged.
  /// </summary>
  private IRohr WähleGrößtesRohrDessenNennweitePasst(bool loggeZusatzGrößteZulässigeNennweiten, bool rohrverjüngungInEinzelanschluss)
  {
    // With this function, the largest pipe is selected that still fits the nominal pipe size.
    // In order for SelectPipeForSection to work properly, this method should only be called if no backtracking is required in a pipe.
    var bestPipe = BacktrackMethoden.GetGrößtesRohrDessenNennweitePasst(AktuellerDimensionierungsFließweg, IndexDerTeilstreckeImFließweg, VorhergehendeDimensionierungsTeilstrecke?.Rohr, rohrverjüngungInEinzelanschluss);
    if (bestPipe != null)
    {
      AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, bestPipe, null);
      AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(loggeZusatzGrößteZulässigeNennweiten ? DimensionierungsGrundlagen.Abwasser.VerfügbarerGeodDruckUndGrößteZulässigeNennweite : DimensionierungsGrundlagen.Abwasser.VerfügbarerGeodDruck, AktuelleDimensionierungsTeilstrecke.IstGezielteRohrAuswahl());
      return bestPipe;
    }

    return null;
  }

  /// <summary>
  /// The predecessor's pipe is null at a path's first section.
  /// </summary>
  private bool IstRohrGrößerAlsDasVorhergehendeRohr(IRohr rohr) => BacktrackMethoden.IstRohrGrößerAlsDasVorhergehendeRohr(rohr, VorhergehendeDimensionierungsTeilstrecke?.Rohr);

  /// <summary>
  /// druckVerfügbarAbTeilstrecke is the rest after the sections up to here and
  /// feststehenderDruckverlust the fixed losses after it; their difference is what this and the
  /// freely sized later sections may spend.
  /// </summary>
  private IRohr WählePassendesRohrBeiVerfügbaremDruck(DimensionierungsParameter dimensionierungsParameter, Druck druckVerfügbarAbTeilstrecke, Druck feststehenderDruckverlust, out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
  {
    backtrackBisTeilLösung = null;
    var verbleibenderTiefenverlust = druckVerfügbarAbTeilstrecke - feststehenderDruckverlust;

    var länge = AktuelleDimensionierungsTeilstrecke.Teilstrecke.Länge;
    // Length of the later sections that are not fixed, matching the share that already excludes
    // fixed losses.
    var restLänge = BerechneLängeFreiDimensionierbarerRestlicherTeilstrecken();

    Druck idealerDruckVerlust;

    // A section of zero length, or no free length at all, gets no share: past the first position
    // the largest fitting pipe is taken, at index 0 the ideal loss is zero.
    if (länge == Länge.Zero || restLänge + länge == Länge.Zero)
    {
      if (IndexDerTeilstreckeImFließweg > 0)
      {
        return this.WähleGrößtesRohrDessenNennweitePasst(false, dimensionierungsParameter.RohrverjüngungInEinzelanschluss);
      }

      idealerDruckVerlust = Druck.Zero;
    }
    else
    {
      // Der dimensionierungsrelevante Druckverlust wird auf die Länge der Teilstrecke gewichtet.
      var druckAnTeilstrecke = Druck.FromHPa(verbleibenderTiefenverlust.InHPa * länge.InMeter / (restLänge.InMeter + länge.InMeter));
      var druckVerlustFaktor = BerechneDruckVerlustFaktor();
      // The factor is a percentage, so a factor of 120 turns the 20 hPa share into 24 hPa.
      idealerDruckVerlust = Druck.FromHPa(druckVerlustFaktor / 100 * druckAnTeilstrecke.InHPa);

      // With the static factor, or a factor above 100, the ideal is raised to whatever the later
      // sections could not use even at their maximum loss. Example: 80 hPa rest, 50 hPa maximum
      // later loss and an ideal of 20 hPa give an ideal of 30 hPa.
      if (druckVerlustFaktor > 100 || !_dynamischerDimensionierungsFaktor)
      {
        // Ist der verfügbare Druck abzüglich des maximalen Druckverlusts der restlichen Teilstrecken größer
        // als der gewichtete Druckverlust, so wird dieser Wert als idealer Druckverlust verwendet.
        var maxDruckverlust = BerechneMaximalenDruckverlustRestlicheTeilstrecken();
        if (länge != Länge.Zero && druckVerfügbarAbTeilstrecke - maxDruckverlust > idealerDruckVerlust)
        {
          idealerDruckVerlust = druckVerfügbarAbTeilstrecke - maxDruckverlust;
        }
      }
    }

    var rohr = WähleRohrNachIdealemDruckVerlust(dimensionierungsParameter, idealerDruckVerlust, out backtrackBisTeilLösung);
    if (rohr == null)
    {
      // At a path's last section, if an earlier section may still take a larger pipe, the
      // selection is reset and null returned, so the predicate from the ideal-loss search drives
      // the backtrack.
      if (IstLetzteTeilstreckeVonFließweg &&
        GibtEsGrößereRohreInVorhergehendenTeilstrecken(dimensionierungsParameter.RohrverjüngungInEinzelanschluss))
      {
        ResetAuswahl();
        return null;
      }
      else
      {
        // Otherwise the largest fitting pipe serves as fallback, and once it is found the
        // predicate is dropped.
        rohr = WähleGrößtesRohrDessenNennweitePasst(loggeZusatzGrößteZulässigeNennweiten: true, dimensionierungsParameter.RohrverjüngungInEinzelanschluss);
        if (rohr != null)
        {
          backtrackBisTeilLösung = null;
        }
      }
    }

    return rohr;
  }

  /// <summary>
  /// True at the first earlier section that still has available pipes and either is the path's
  /// first section, or has a predecessor whose pipe is not smaller than its own first available
  /// pipe, or may grow in nominal size over that predecessor.
  /// </summary>
  private bool GibtEsGrößereRohreInVorhergehendenTeilstrecken(bool rohrverjüngungInEinzelanschluss)
  {
    var vorhergehendeDruckentwässerungsTeilstrecken = AktuellerDimensionierungsFließweg.Teilstrecken.TakeWhile(ts => ts != AktuelleDimensionierungsTeilstrecke).ToArray();

    DimensionierungsTeilstrecke vorigeTeilstrecke = null;
    foreach (var teilstrecke in vorhergehendeDruckentwässerungsTeilstrecken)
    {
      if (teilstrecke.VerfügbareRohre.Any())
      {
        if (vorigeTeilstrecke == null ||
          !vorigeTeilstrecke.Rohr.IstRohrKleiner(teilstrecke.VerfügbareRohre.First()) ||
          teilstrecke.Teilstrecke.IstNennweitenVergrößerungErlaubt(vorigeTeilstrecke.Teilstrecke, rohrverjüngungInEinzelanschluss)
        )
        {
          return true;
        }
      }

      vorigeTeilstrecke = teilstrecke;
    }

    return false;
  }

  private Druck BerechneFeststehendenDruckverlustRestlicheTeilstrecken() => SummiereMaximalenDruckverlustRestlicheTeilstrecken(true);

  private Druck BerechneMaximalenDruckverlustRestlicheTeilstrecken() => SummiereMaximalenDruckverlustRestlicheTeilstrecken(false);

  /// <summary>
  /// Walks from the path's last section back toward the current one and stops there, so only later
  /// sections count; with nurFestgelegteTeilstrecken only fixed ones add their
  /// MaximalerDruckverlust, and none while the option flag is off.
  /// </summary>
  private Druck SummiereMaximalenDruckverlustRestlicheTeilstrecken(bool nurFestgelegteTeilstrecken)
  {
    var aktuelleTeilstrecke = AktuelleDimensionierungsTeilstrecke;
    Druck summeDruckverlust = Druck.Zero;
    for (int i = AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1; i >= 0; i--)
    {
      var teilstrecke = AktuellerDimensionierungsFließweg.Teilstrecken[i];
      if (teilstrecke == aktuelleTeilstrecke)
        break;

      if (!nurFestgelegteTeilstrecken || IstFestgelegteTeilstreckeUndOptionEnabled(teilstrecke))
        summeDruckverlust += teilstrecke.MaximalerDruckverlust.Value;
    }

    return summeDruckverlust;
  }

  private bool IstFestgelegteTeilstreckeUndOptionEnabled(DimensionierungsTeilstrecke teilstrecke)
  {
    if (!_festgelegteTeilstreckenMitRealDruckRechnen)
    {
      return false;
    }

    return teilstrecke.IstFestgelegteTeilstrecke();
  }

  /// <summary>
  /// Returns a percentage. Without the dynamic mode, or at exactly 100 %, it is _maxFactor minus
  /// the factor: 80 % gives 120, 100 % gives 100.
  /// </summary>
  private double BerechneDruckVerlustFaktor()
  {
    var dimensionierungsFaktor = _dimensionierungsFaktor.InProzent;
    if (!_dynamischerDimensionierungsFaktor || Math.Abs(dimensionierungsFaktor - 100) < double.Epsilon)
      return _maxFactor - dimensionierungsFaktor;

    // dynamischer Dimensionierungsfaktor ist nur aktiv, bei einem Dimensionierungsfaktor < 100%
    // Der Faktor wird linear bezogen auf den Abstand zum Startknoten angehoben. Es wird der Faktor
    // genommen der bei der Betrachtung der gesamten Fliesswege, beim wählen der Dimensionsierungsfaktoren
    // empfohlen wurde.
    return BerechneDruckVerlustFaktorNachLänge(dimensionierungsFaktor);
  }

  /// <summary>
  /// Linear along the path: _maxFactor minus faktor at the start and faktor at the end, read at the
  /// current section's midpoint. Example: faktor 80, 100 m path, a 20 m section from 40 m has its
  /// midpoint at 50 m, slope (160 - 200) / 100 = -0.4, result 50 × -0.4 + 120 = 100.
  /// </summary>
  private double BerechneDruckVerlustFaktorNachLänge(double faktor)
  {
    var aktuelleTeilstrecke = AktuelleDimensionierungsTeilstrecke;

    var längeGesamt = AktuellerDimensionierungsFließweg.Teilstrecken.Sum(teilstrecke => teilstrecke.Teilstrecke.Länge);

    if (längeGesamt <= Länge.Zero)
    {
      // A path without length gives 100, which leaves the weighted share unchanged.
      return 100;
    }

    var steigung = (2 * faktor - _maxFactor) / längeGesamt.InMeter;

    // summiere der Länge die schon gerechnet wurden
    var länge = AktuellerDimensionierungsFließweg.Teilstrecken.TakeWhile(dimensionierungsTeilstrecke => dimensionierungsTeilstrecke != aktuelleTeilstrecke).Sum(dimensionierungsTeilstrecke => dimensionierungsTeilstrecke.Teilstrecke.Länge);
    var teilstreckenLänge = AktuelleDimensionierungsTeilstrecke.Teilstrecke.Länge;
    var länge1 = länge + teilstreckenLänge / 2; // Länge zum Mittelpunkt der aktuellen Teilsrecke

    return länge1.InMeter * steigung + _maxFactor - faktor;
  }

  /// <summary>
  /// Installs each available pipe that passes the checks, keeps the one whose friction loss lies
  /// closest to the ideal and may then step one size down for fall lines; when no pipe passed, the
  /// section is reset and null returned.
  /// </summary>
  private IRohr WähleRohrNachIdealemDruckVerlust(DimensionierungsParameter dimensionierungsParameter, Druck idealerDruckVerlust, out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
  {
    backtrackBisTeilLösung = null;

    Druck? besteAbweichung = null, letzteAbweichung = null;
    IRohr besteRohr = null, letztesRohr = null;

    // Once the best pipe has a deviation of zero or more, only pipes smaller than it are still
    // tried; while it is undersized, every following pipe is tried.
    foreach (var rohr in AktuelleDimensionierungsTeilstrecke.VerfügbareRohre)
    {
      // Nach einem Treffer ohne Unterdimensionierung werden nur noch kleinere Rohre untersucht.
      if (besteAbweichung == null || besteAbweichung.Value.InHPa < 0 || rohr.IstRohrKleiner(besteRohr))
      {
        // Whether this section may be wider than its predecessor; always false at a path's first
        // section.
        var nennweitenVergrößerungErlaubt = VorhergehendeDimensionierungsTeilstrecke != null && AktuelleDimensionierungsTeilstrecke.Teilstrecke.IstNennweitenVergrößerungErlaubt(VorhergehendeDimensionierungsTeilstrecke.Teilstrecke, dimensionierungsParameter.RohrverjüngungInEinzelanschluss);

        // Prüfe, ob nennweitenvergrößerung möglich, sonst nicht probieren
        if (!(IstRohrGrößerAlsDasVorhergehendeRohr(rohr) && !AktuelleDimensionierungsTeilstrecke.IstNurEinEinzigesRohrAuswählbar()) || nennweitenVergrößerungErlaubt)
        {
          // Together with the test above: a pipe wider than the predecessor's is skipped unless
          // the section has only one choice or widening is allowed; where widening is allowed at a
          // change into a fall line, a pipe narrower than the predecessor's is skipped; a pipe two
          // or more nominal sizes above the predecessor's is skipped.
          if (!nennweitenVergrößerungErlaubt || !AktuelleDimensionierungsTeilstrecke.Teilstrecke.IstÜbergangVonNichtFallInFallleitung(VorhergehendeDimensionierungsTeilstrecke.Teilstrecke) || !rohr.IstRohrKleiner(VorhergehendeDimensionierungsTeilstrecke.Rohr))
          {
            if (!AktuelleDimensionierungsTeilstrecke.IstRohrMindestens_N_NennweitenGrößer(rohr, VorhergehendeDimensionierungsTeilstrecke?.Rohr, 2))
            {
              // The pipe is installed before the comparison because IstNeuesRohrBesserGeeignet
              // reads the friction loss from the section's current design data, not from the pipe.
              AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, rohr, null);
              // Remembers which pipe the section holds now, so the end can tell whether the best
              // one must be installed again.
              letztesRohr = rohr;

              if (IstNeuesRohrBesserGeeignet(idealerDruckVerlust, besteAbweichung, out var abweichung))
              {
                besteAbweichung = abweichung;
                besteRohr = rohr;
              }

              letzteAbweichung = abweichung;
            }
          }
        }
      }
    }

    if (besteRohr == null)
    {
      if (letztesRohr != null)
      {
        var maxDruckUnterschreitung = AktuellerDimensionierungsFließweg.GetMaxDruckUnterschreitung(dimensionierungsParameter);
        // A negative last deviation means the last pipe lost more than the ideal; the predicate
        // then points back to where that missing pressure could be made up.
        if (letzteAbweichung.Value.InHPa < 0)
        {
          backtrackBisTeilLösung = BacktrackMethoden.GetPredicateFürBacktrackBisFehlenderDruckErzeugtWerdenKann(
            AktuellerDimensionierungsFließweg,
            IndexDerTeilstreckeImFließweg,
            DruckVerlust.FromHPa(-letzteAbweichung.Value.InHPa),
            true,
            maxDruckUnterschreitung,
            dimensionierungsParameter.RohrverjüngungInEinzelanschluss);
        }
      }

      AktuelleDimensionierungsTeilstrecke.ResetRohrUndAuslegungsErgebnis();
    }
    else
    {
      // For fall lines and offsets a smaller pipe may replace the best one, and a different reason
      // is recorded for it.
      var kleineresRohrGewählt = WähleNächstKleineresRohr(ref besteRohr);
      if (letztesRohr != besteRohr)
      {
        AktuelleDimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, besteRohr, null);
      }

      if (kleineresRohrGewählt)
      {
        AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(DimensionierungsGrundlagen.Abwasser.AwTendenziellKleiner, true);
      }
      else
      {
        AktuelleDimensionierungsTeilstrecke.RegistriereRohrAuswahlGrund(DimensionierungsGrundlagen.Abwasser.VerfügbarerGeodDruck, AktuelleDimensionierungsTeilstrecke.IstGezielteRohrAuswahl());
      }
    }

    return besteRohr;
  }

  private bool WähleNächstKleineresRohr(ref IRohr ausgewähltesRohr)
  {
    if (DarfAktuelleTeilstreckeTendenziellKleinerSein())
    {
      var aktuellAusgewähltesRohr = ausgewähltesRohr;
      // TakeWhile keeps the leading run of available pipes that are smaller than the selected one,
      // and the last of that run is taken; null leaves the selection as it is.
      var kleineresRohr = AktuelleDimensionierungsTeilstrecke.VerfügbareRohre
        .TakeWhile(rohr => rohr != aktuellAusgewähltesRohr && rohr.IstRohrKleiner(aktuellAusgewähltesRohr))
        .LastOrDefault();
      if (kleineresRohr != null)
      {
        ausgewähltesRohr = kleineresRohr;
        return true;
      }
    }

    return false;
  }

  private bool DarfAktuelleTeilstreckeTendenziellKleinerSein()
  {
    if (!_hauptVerteilungsleitungenTendenziellKleiner)
    {
      return false;
    }

    return AktuelleDimensionierungsTeilstrecke.Teilstrecke.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug();
  }

  /// <summary>
  /// Deviation is the ideal minus the actual friction loss, so negative means the pipe loses more
  /// than planned. A new pipe wins when there is no old one or it is strictly closer to zero; with
  /// _erlaubeUnterdimensionierungFallsBestMatch off, closer wins only over a negative old value,
  /// and a non-negative value also beats a negative one. Example: ideal 20 hPa, loss 26 gives -6,
  /// loss 17 gives +3, so the second wins.
  /// </summary>
  private bool IstNeuesRohrBesserGeeignet(Druck idealerDruckVerlust, Druck? alteAbweichung, out Druck neueAbweichung)
  {
    var druckVerlustAusRohrreibung = AktuelleDimensionierungsTeilstrecke.Teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten().DruckVerlustAusRohrreibung;
    neueAbweichung = idealerDruckVerlust - druckVerlustAusRohrreibung;

    var istBesser = false;
    if (!alteAbweichung.HasValue)
    {
      istBesser = true;
    }
    else if (Math.Abs(neueAbweichung.InHPa) < Math.Abs(alteAbweichung.Value.InHPa))
    {
      istBesser = alteAbweichung.Value.InHPa < 0 || _erlaubeUnterdimensionierungFallsBestMatch;
    }
    else if (alteAbweichung.Value.InHPa < 0 && neueAbweichung.InHPa >= 0 && !_erlaubeUnterdimensionierungFallsBestMatch)
    {
      istBesser = true;
    }

    return istBesser;
  }

  /// <summary>
  /// Sums lengths of the sections after the current one that are not fixed; with the option off
  /// every later section counts.
  /// </summary>
  private Länge BerechneLängeFreiDimensionierbarerRestlicherTeilstrecken()
  {
    var aktuelleTeilstrecke = AktuelleDimensionierungsTeilstrecke;
    Länge summeLänge = Länge.Zero;
    for (int i = AktuellerDimensionierungsFließweg.Teilstrecken.Length - 1; i >= 0; i--)
    {
      var teilstrecke = AktuellerDimensionierungsFließweg.Teilstrecken[i];
      if (teilstrecke == aktuelleTeilstrecke)
        break;

      if (!IstFestgelegteTeilstreckeUndOptionEnabled(teilstrecke))
        summeLänge += teilstrecke.Teilstrecke.Länge;
    }

    return summeLänge;
  }

  /// <summary>
  /// True only at the last section of the last path, as for the pseudo node; false for the root.
  /// </summary>
  public bool IstVollständigeLösung()
  {
    var aktuellerFließweg = AktuellerDimensionierungsFließweg;
    if (aktuellerFließweg == null)
      return false;

    return _indexFließweg + 1 == DimensionierungsFließwegCollection.Length &&
      IndexDerTeilstreckeImFließweg + 1 == aktuellerFließweg.Teilstrecken.Length;
  }

  /// <summary>
  /// Does nothing on the root because it has no section.
  /// </summary>
  public void ResetAuswahl() => AktuelleDimensionierungsTeilstrecke?.ResetAuswahl();

  /// <summary>
  /// Unlike the sum used in WählePassendesRohr, this one includes the current section.
  /// </summary>
  public Druck SummiereBisherigeRohrDimensionierungsDruckverluste() =>
    AktuellerDimensionierungsFließweg.SummiereRohrDimensionierungsDruckverlusteInklusiveTeilstrecke(AktuelleDimensionierungsTeilstrecke);

  public override string ToString()
  {
    if (AktuelleDimensionierungsTeilstrecke == null)
      return "Root";

    // The total in the brackets is the section count of the underlying flow path.
    return string.Format(
      "{0}, TS {1} ({2}/{3})",
      AktuellerDimensionierungsFließweg,
      AktuelleDimensionierungsTeilstrecke,
      IndexDerTeilstreckeImFließweg + 1,
      AktuellerDimensionierungsFließweg.Fließweg.Teilstrecken.Count());
  }

  /// <summary>
  /// Counts the sections of all earlier paths plus those before the current one in this path, each
  /// section once even if several paths share it. Example: paths A,B,C and A,B,D,E with the node at
  /// D: A,B,C plus A,B gives 3.
  /// </summary>
  public int BerechneAnzahlBereitsDimensionierterTeilstrecken() =>
    DimensionierungsFließwegCollection
      .TakeWhile(fw => fw != AktuellerDimensionierungsFließweg)
      .SelectMany(fw => fw.Teilstrecken)
      .Concat(AktuellerDimensionierungsFließweg.Teilstrecken.TakeWhile(ts => ts != AktuelleDimensionierungsTeilstrecke))
      .Distinct()
      .Count();
}
