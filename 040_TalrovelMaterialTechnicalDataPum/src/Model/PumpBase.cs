/*
 * Models a pump's catalogue data and its set of levels, each a curve of head and power over flow.
 * Levels come in through the Levels setter or AddLevel and are held in one private list, which
 * BerechneLeistungsAufnahme, GetLevel, MaxLevel and MinLevel all read. BerechneLeistungsAufnahme
 * finds power at any operating point: it evaluates every level's head at the given flow and
 * interpolates power between the nearest levels below and above. Equality and hashing rest on
 * HerstellerId and Artikelnummer. Connection geometry is taken from the subclass once and then
 * kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
  /// <summary>
  /// Eine PumpBase ist das Grundgerüst für eine Pumpe. Eine <see cref="PumpBase"/> hat ein Modell,
  /// einne Serie und eine Artikelnummer. Außerdem hat sie eine Menge an <see cref="PumpLevel"/>.
  /// </summary>
  [Serializable]
  public abstract class PumpBase : IPumpBase, IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur
  {
    /// <summary>
    /// Filled on the first read of Anschlüsse and reused after that; null means it has not been
    /// computed yet.
    /// </summary>
    private IGeometrieAnschlussDaten[] _anschlussDaten;
    /// <summary>
    /// Backing list for Levels; the getter hands out a new list, so changing the returned sequence
    /// does not change the pump's levels.
    /// </summary>
    private List<PumpLevel> _levels = new List<PumpLevel>();

    protected PumpBase(AvailablePumpOperatingModes availablePumpOperatingModes)
    {
      // Strings start empty rather than null, so GetHashCode and ToString can run on a fresh
      // instance.
      HerstellerId = string.Empty;
      Model = string.Empty;
      Artikelnummer = string.Empty;
      Voltage = string.Empty;
      Serie = string.Empty;
      RatedLevelId = string.Empty;
      AvailablePumpOperatingModes = availablePumpOperatingModes;
    }

    public string HerstellerId { get; set; }
    public string Model { get; set; }
    public string Artikelnummer { get; set; }
    public string RatedLevelId { get; set; }
    public string Serie { get; set; }
    public string Voltage { get; set; }
    public double MinP { get; set; }
    public double MaxP { get; set; }

    public AvailablePumpOperatingModes AvailablePumpOperatingModes { get; set; }

    public int PumpenAnzahl { get; set; } = 1;

    public IEnumerable<IPumpLevel> Levels
    {
      get => _levels.ToList<IPumpLevel>();
      // Only elements that are PumpLevel instances are kept; other IPumpLevel implementations are
      // dropped without notice, and a null value throws.
      set => _levels = new List<PumpLevel>(value.OfType<PumpLevel>());
    }

    public Temperatur MaximaleFördermedienTemperatur { get; set; }

    public Temperatur MinimaleFördermedienTemperatur { get; set; }

    public Masse Masse { get; set; }

    public bool Aktiv { get; set; }

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;

      // Equality holds only for a PhysicalPump with the same HerstellerId and Artikelnummer;
      // Model, Levels and the other fields are not compared.
      if (!(obj is PhysicalPump))
        return false;

      PhysicalPump target = (PhysicalPump) obj;

      return target.HerstellerId == HerstellerId && target.Artikelnummer == Artikelnummer;
    }

    public static bool operator ==(PumpBase obj1, PumpBase obj2)
    {
      // A null left operand is tested first because calling Equals on it would throw; two nulls
      // compare equal.
      return Object.Equals(obj1, null)
        ? Object.Equals(obj2, null)
        : obj1.Equals(obj2);
    }

    public static bool operator !=(PumpBase obj1, PumpBase obj2)
    {
      return !(obj1 == obj2);
    }

    public override int GetHashCode()
    {
      // Uses the same two fields as Equals, so equal pumps hash alike; if either field is later
      // set to null, this throws.
      return HerstellerId.GetHashCode() ^ Artikelnummer.GetHashCode();
    }

    /// <summary>
    /// Returns the power draw for a flow and head that may lie between two level curves, by
    /// interpolating linearly on head between the two neighbouring levels at that flow.
    /// </summary>
    public double BerechneLeistungsAufnahme(double volumenstrom, double förderhöhe)
    {
      double minFörderhöhe = 0.0;
      double maxFörderhöhe = double.NaN;

      PumpLevel lvlLow = null;
      PumpLevel lvlHi = null;

      foreach (PumpLevel lvlCurrent in _levels)
      {
        double currFörderhöhe = lvlCurrent.GetFörderhöhe(volumenstrom);
        if (currFörderhöhe == förderhöhe)
          return lvlCurrent.GetLeistungsAufnahme(volumenstrom);

        // Keeps the level whose head at this flow is the highest one still below the target;
        // because minFörderhöhe starts at 0, levels with negative head are never chosen.
        if (currFörderhöhe < förderhöhe && currFörderhöhe >= minFörderhöhe)
        {
          minFörderhöhe = currFörderhöhe;
          lvlLow = lvlCurrent;
        }

        // Keeps the level whose head is the lowest one above the target; NaN marks that no such
        // level has been found yet.
        if (currFörderhöhe > förderhöhe)
        {
          if (double.IsNaN(maxFörderhöhe) || currFörderhöhe < maxFörderhöhe)
          {
            maxFörderhöhe = currFörderhöhe;
            lvlHi = lvlCurrent;
          }
        }
      }

      // Without a level on both sides, the point lies outside the family of curves and 0 is
      // returned instead of an extrapolated value.
      if (lvlLow == null || lvlHi == null)
        return 0.0;

      // Example: at this flow level A gives 2 and level B gives 6, and the target is 3; the
      // fraction is (3-2)/(6-2)=0.25, so with powers 0.10 and 0.30 the result is
      // 0.10+0.25*0.20=0.15.
      double dFörderhöhe = (förderhöhe - minFörderhöhe) / (maxFörderhöhe - minFörderhöhe);
      double lvLLeistung = lvlLow.GetLeistungsAufnahme(volumenstrom);
      double lvHiLeistung = lvlHi.GetLeistungsAufnahme(volumenstrom);

      double res = (lvHiLeistung - lvLLeistung) * dFörderhöhe + lvLLeistung;

      return res;
    }

    public IPumpLevel GetLevel(string levelId)
    {
      // Returns null when no level has this ID; if IDs are duplicated, the level added first wins.
      return _levels.FirstOrDefault(level => level.ID == levelId);
    }
    internal void AddLevel(PumpLevel pumpLevel)
    {
      _levels.Add(pumpLevel);
    }

    public override string ToString()
    {
      return HerstellerId + " " + Model + " (" + Artikelnummer + ")";
    }

    /// <summary>
    /// Picks the level whose first data point has the greatest head. Levels without points are
    /// skipped, ties keep the earlier level, and null is returned when no first-point head is above
    /// 0.
    /// </summary>
    public IPumpLevel MaxLevel
    {
      get
      {
        if (_levels.Count < 1)
          return null;

        double maxWert = 0.0;
        PumpLevel res = null;

        foreach (PumpLevel aLvl in _levels)
        {
          if (aLvl.DataPoints.Count <= 0)
            continue;

          if (aLvl.DataPoints[0].Förderhöhe > maxWert)
          {
            maxWert = aLvl.DataPoints[0].Förderhöhe;
            res = aLvl;
          }
        }

        return res;
      }
    }

    /// <summary>
    /// Picks the level whose first data point has the smallest head. Levels without points are
    /// skipped, ties keep the earlier level, and null is returned when no level has points.
    /// </summary>
    public IPumpLevel MinLevel
    {
      get
      {
        if (_levels.Count < 1)
          return null;

        double minWert = double.NaN;
        PumpLevel res = null;

        foreach (PumpLevel aLvl in _levels)
        {
          if (aLvl.DataPoints.Count <= 0)
            continue;

          if (!double.IsNaN(minWert))
          {
            if (aLvl.DataPoints[0].Förderhöhe >= minWert)
              continue;
          }

          minWert = aLvl.DataPoints[0].Förderhöhe;
          res = aLvl;
        }

        return res;
      }
    }

    public string Produktname => Model;

    public string Beschreibung => Serie;

    public DatanormLink DatanormLink => new DatanormLink(this.HerstellerId, this.Artikelnummer);

    public virtual ProductCategory ProductCategory => ProductCategory.Pumps;

    /// <summary>
    /// The medium is ignored, so every medium gets the same maximum conveying temperature.
    /// </summary>
    public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium) => MaximaleFördermedienTemperatur;

    protected abstract IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten();

    /// <summary>
    /// GetGeometrieAnschlussDaten runs only on first access, with null entries filtered out; the
    /// array is then reused, so later changes in the subclass's data are not seen.
    /// </summary>
    public IEnumerable<IGeometrieAnschlussDaten> Anschlüsse =>
      _anschlussDaten ?? (_anschlussDaten = GetGeometrieAnschlussDaten().Where(a => a != null).ToArray());
  }
}
