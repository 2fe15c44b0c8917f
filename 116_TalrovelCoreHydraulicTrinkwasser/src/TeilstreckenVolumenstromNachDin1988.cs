/*
 * Aggregates the drinking-water flow demand of one pipe segment: per-usage-type and per-usage-unit
 * entries, continuous consumers, booster-system flows, connected hydrants and the largest single
 * consumer. A leaf instance is filled from one consumer through
 * BerechneVolumenstromFürVerbraucher, and upstream segments combine instances with
 * AddVolumenstrom, the + operator or Clone, which merge entries by their ids. The peak and design
 * flows are derived from the merged data on every read, except the hydrant sums, which are cached
 * under a lock until the hydrant set changes. Pressure-regulating components reshape a merged
 * result through the Druckregulierung methods, and ErzeugeAnteiligenVolumenstrom scales the flows
 * by a share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Messages.Contracts;
namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
  /// <summary>
  /// Segment flow result that is built bottom-up: each consumer yields one instance, and instances
  /// are merged towards the supply so that each segment holds the combined demand of everything
  /// behind it.
  /// </summary>
  [Serializable]
  public class TeilstreckenVolumenstromNachDin1988 : TeilstreckenErgebnis, ITeilstreckenVolumenstromNachDin1988
  {
    /// <summary>
    /// Cache flag for the three hydrant sums. It is cleared by the hydrant merge and by the hydrant
    /// case of BerechneVolumenstromFürVerbraucher, but not by adding to AngeschlosseneHydranten
    /// directly, so such additions stay invisible until one of those paths resets it.
    /// </summary>
    private bool _isHydrantenVolumenstromUpToDate;
    private Volumenstrom _hydrantenVolumenstromTypSPwc;
    private Volumenstrom _hydrantenVolumenstromTypSHydr;
    private Volumenstrom _hydrantenVolumenstromTypF;

    /// <summary>
    /// Simultaneity factor between usage types, used by SpitzenVolumenstromAllerNutzungsarten; with
    /// Verhältnis.Eins the peaks of the types are simply added.
    /// </summary>
    public Verhältnis NutzungsArtenFaktor { get; }

    /// <summary>
    /// Upper limit on how many type S hydrants, taken by descending flow, count towards the hydrant
    /// flow; the limit covers the SPwc and SHydr subtypes together.
    /// </summary>
    public int MaxHydrantenTypS { get; }

    /// <summary>
    /// Upper limit on how many type F hydrants, taken by descending flow, count towards the hydrant
    /// flow.
    /// </summary>
    public int MaxHydrantenTypF { get; }

    /// <summary>
    /// Keyed by NutzungsartId; every entry added in this class is a
    /// NutzungsartVolumenstromNachDin1988, which the merge relies on when it casts existing
    /// entries.
    /// </summary>
    internal readonly Dictionary<string, INutzungsartVolumenstromNachDin1988> VolumenstromProNutzungsartDictionary = new Dictionary<string, INutzungsartVolumenstromNachDin1988>();
    /// <summary>
    /// Keyed by NutzungseinheitId; entries are always the concrete
    /// NutzungseinheitVolumenstromNachDin1988, which the merge casts to when adding consumers.
    /// </summary>
    internal readonly Dictionary<string, INutzungseinheitVolumenstromNachDin1988> VolumenstromProNutzungseinheitDictionary = new Dictionary<string, INutzungseinheitVolumenstromNachDin1988>();
    /// <summary>
    /// Maps each connected hydrant to its flow; a hydrant reached over several paths appears once
    /// because merges write through the indexer.
    /// </summary>
    public Dictionary<Hydrant, Volumenstrom> AngeschlosseneHydranten { get; } = new Dictionary<Hydrant, Volumenstrom>();

    /// <summary>
    /// Creates an empty result that only carries the calculation parameters; Clone and the booster
    /// helper start from this and fill it by merging.
    /// </summary>
    public TeilstreckenVolumenstromNachDin1988(Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
    {
      NutzungsArtenFaktor = nutzungsArtenFaktor;
      MaxHydrantenTypS = maxHydrantenTypS;
      MaxHydrantenTypF = maxHydrantenTypF;
    }

    /// <summary>
    /// Leaf result for one consumer: the parameters are set first, then the consumer's flow is
    /// sorted into hydrants, continuous flow, usage type and usage unit.
    /// </summary>
    public TeilstreckenVolumenstromNachDin1988(
      IEinzelVerbraucher einzelVerbraucher,
      Volumenstrom verbraucherVolumenstrom,
      INutzungsart[] verfügbareNutzungsarten,
      string defaultNutzungsart,
      INutzungseinheit[] verfügbareNutzungseinheiten,
      Verhältnis nutzungsArtenFaktor,
      int maxHydrantenTypS,
      int maxHydrantenTypF)
      : this(nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF)
      => this.BerechneVolumenstromFürVerbraucher(einzelVerbraucher, verfügbareNutzungsarten, defaultNutzungsart, verfügbareNutzungseinheiten, verbraucherVolumenstrom);

    /// <summary>
    /// Result that carries only a largest-consumer flow. GrößterVerbraucher stays null here, and
    /// since null is not a Hydrant, SpitzenVolumenstrom will use this flow as its lower bound.
    /// </summary>
    public TeilstreckenVolumenstromNachDin1988(
      Volumenstrom volumenstrom,
      Verhältnis nutzungsArtenFaktor,
      int maxHydrantenTypS,
      int maxHydrantenTypF)
      : this(nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF)
    {
      this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.VolumenstromAllerDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.VolumenstromVonVerbrauchernOhneNutzungseinheit = Volumenstrom.Zero;
      this.VolumenstromDesGrößtenVerbrauchers = volumenstrom;
    }

    public Volumenstrom VolumenstromVonVerbrauchernOhneNutzungseinheit { get; set; }

    ///<inheritdoc/>
    public IEnumerable<INutzungsartVolumenstromNachDin1988> VolumenstromProNutzungsart => (IEnumerable<INutzungsartVolumenstromNachDin1988>) this.VolumenstromProNutzungsartDictionary.Values;

    ///<inheritdoc/>
    public IEnumerable<INutzungseinheitVolumenstromNachDin1988> VolumenstromProNutzungseinheit => (IEnumerable<INutzungseinheitVolumenstromNachDin1988>) this.VolumenstromProNutzungseinheitDictionary.Values;

    ///<inheritdoc/>
    public Volumenstrom VolumenstromDesGrößtenVerbrauchers { get; internal set; }

    ///<inheritdoc/>
    public Volumenstrom HydrantenVolumenstromTypSPwc
    {
      // Each hydrant getter first brings the cached sums up to date, so the values always reflect
      // the current hydrant set even if no other property was read.
      get
      {
        this.BerechneHydrantenVolumenströme();
        return this._hydrantenVolumenstromTypSPwc;
      }
    }

    ///<inheritdoc/>
    public Volumenstrom HydrantenVolumenstromTypSHydr
    {
      get
      {
        this.BerechneHydrantenVolumenströme();
        return this._hydrantenVolumenstromTypSHydr;
      }
    }

    ///<inheritdoc/>
    public Volumenstrom HydrantenVolumenstromTypF
    {
      get
      {
        this.BerechneHydrantenVolumenströme();
        return this._hydrantenVolumenstromTypF;
      }
    }

    ///<inheritdoc/>
    public Volumenstrom HydrantenVolumenstrom
    {
      // Total of the three capped hydrant sums; AuslegungsVolumenstrom falls back to it when there
      // is no other demand.
      get
      {
        this.BerechneHydrantenVolumenströme();
        return this._hydrantenVolumenstromTypSPwc + this._hydrantenVolumenstromTypSHydr + this._hydrantenVolumenstromTypF;
      }
    }

    /// <summary>
    /// Recomputes the three hydrant sums once per change of the hydrant set. The lock on the
    /// instance ensures that concurrent getters do not compute and write the fields at the same
    /// time.
    /// </summary>
    private void BerechneHydrantenVolumenströme()
    {
      lock (this)
      {
        if (this._isHydrantenVolumenstromUpToDate)
          return;
        // Sorting by flow first makes each Take below keep the largest hydrants. Example with
        // MaxHydrantenTypS = 2 and type S flows 1.5 (SPwc), 1.0 (SHydr), 0.8 (SPwc): the top two
        // are kept, giving SPwc 1.5 and SHydr 1.0, and the 0.8 is dropped.
        KeyValuePair<Hydrant, Volumenstrom>[] array1 = this.AngeschlosseneHydranten.OrderByDescending<KeyValuePair<Hydrant, Volumenstrom>, double>((Func<KeyValuePair<Hydrant, Volumenstrom>, double>) (h => h.Value.InLtrProSek)).ToArray<KeyValuePair<Hydrant, Volumenstrom>>();
        KeyValuePair<Hydrant, Volumenstrom>[] array2 = ((IEnumerable<KeyValuePair<Hydrant, Volumenstrom>>) array1).Where<KeyValuePair<Hydrant, Volumenstrom>>((Func<KeyValuePair<Hydrant, Volumenstrom>, bool>) (kv => kv.Key is HydrantTypF)).Take<KeyValuePair<Hydrant, Volumenstrom>>(this.MaxHydrantenTypF).ToArray<KeyValuePair<Hydrant, Volumenstrom>>();
        KeyValuePair<Hydrant, Volumenstrom>[] array3 = ((IEnumerable<KeyValuePair<Hydrant, Volumenstrom>>) array1).Where<KeyValuePair<Hydrant, Volumenstrom>>((Func<KeyValuePair<Hydrant, Volumenstrom>, bool>) (kv => kv.Key is HydrantTypS)).Take<KeyValuePair<Hydrant, Volumenstrom>>(this.MaxHydrantenTypS).ToArray<KeyValuePair<Hydrant, Volumenstrom>>();
        // The split into SPwc and SHydr happens after the Take, so both subtypes compete for the
        // same MaxHydrantenTypS slots; a count of zero or less yields no hydrants and a sum of
        // zero.
        KeyValuePair<Hydrant, Volumenstrom>[] array4 = ((IEnumerable<KeyValuePair<Hydrant, Volumenstrom>>) array3).Where<KeyValuePair<Hydrant, Volumenstrom>>((Func<KeyValuePair<Hydrant, Volumenstrom>, bool>) (kv => kv.Key is HydrantTypSPwc)).ToArray<KeyValuePair<Hydrant, Volumenstrom>>();
        KeyValuePair<Hydrant, Volumenstrom>[] array5 = ((IEnumerable<KeyValuePair<Hydrant, Volumenstrom>>) array3).Where<KeyValuePair<Hydrant, Volumenstrom>>((Func<KeyValuePair<Hydrant, Volumenstrom>, bool>) (kv => kv.Key is HydrantTypSHydr)).ToArray<KeyValuePair<Hydrant, Volumenstrom>>();
        this._hydrantenVolumenstromTypSPwc = ((IEnumerable<KeyValuePair<Hydrant, Volumenstrom>>) array4).Select<KeyValuePair<Hydrant, Volumenstrom>, Volumenstrom>((Func<KeyValuePair<Hydrant, Volumenstrom>, Volumenstrom>) (kv => kv.Value)).Sum();
        this._hydrantenVolumenstromTypSHydr = ((IEnumerable<KeyValuePair<Hydrant, Volumenstrom>>) array5).Select<KeyValuePair<Hydrant, Volumenstrom>, Volumenstrom>((Func<KeyValuePair<Hydrant, Volumenstrom>, Volumenstrom>) (kv => kv.Value)).Sum();
        this._hydrantenVolumenstromTypF = ((IEnumerable<KeyValuePair<Hydrant, Volumenstrom>>) array2).Select<KeyValuePair<Hydrant, Volumenstrom>, Volumenstrom>((Func<KeyValuePair<Hydrant, Volumenstrom>, Volumenstrom>) (kv => kv.Value)).Sum();
        // Set only after all three fields are written, so a reader never sees the flag true with
        // partly computed sums.
        this._isHydrantenVolumenstromUpToDate = true;
      }
    }

    /// <summary>
    /// Design flow is peak plus continuous demand; only when that total is zero or less does the
    /// hydrant flow take its place, so hydrants never add to ordinary demand here.
    /// </summary>
    public virtual Volumenstrom AuslegungsVolumenstrom => this.SpitzenVolumenstrom + this.VolumenstromAllerDauerVerbraucher > Volumenstrom.Zero ? this.SpitzenVolumenstrom + this.VolumenstromAllerDauerVerbraucher : this.HydrantenVolumenstrom;

    ///<inheritdoc/>
    public Volumenstrom SummenVolumenstromAllerVerbraucher => this.SummenVolumenstromAllerNutzungsarten + this.VolumenstromAllerDauerVerbraucher;

    ///<inheritdoc/>
    public Volumenstrom SpitzenVolumenstrom
    {
      // Starts from the usage-type peak, may replace it with the usage-unit sum, then raises it to
      // the largest non-hydrant consumer. Example: type peak 3.0, two units summing to 2.5 and no
      // unit-less flow gives 2.5; a largest consumer of 2.8 then lifts it to 2.8.
      get
      {
        Volumenstrom volumenstrom = this.SpitzenVolumenstromAllerNutzungsarten;
        Volumenstrom nutzungseinheitenVolumenstrom = this.SummenVolumenstromAllerNutzungseinheiten;
        // The unit sum is used only if no consumer outside a unit contributes, and either exactly
        // one unit has flow or the unit sum is below the type peak; otherwise the type peak
        // stands.
        if (nutzungseinheitenVolumenstrom > Volumenstrom.Zero && this.VolumenstromVonVerbrauchernOhneNutzungseinheit == Volumenstrom.Zero && (this.AnzahlNutzungseinheiten == 1 || nutzungseinheitenVolumenstrom < volumenstrom))
          volumenstrom = nutzungseinheitenVolumenstrom;
        // The largest consumer acts as a floor so the peak is never below what one consumer draws
        // alone; hydrants are excluded because their flow is handled separately.
        if (this.VolumenstromDesGrößtenVerbrauchers > volumenstrom && !(this.GrößterVerbraucher is Hydrant))
          volumenstrom = this.VolumenstromDesGrößtenVerbrauchers;
        return volumenstrom;
      }
    }

    ///<inheritdoc/>
    public Volumenstrom SpitzenVolumenstromAllerNutzungsarten
    {
      // Reading this property also pushes the segment's NutzungsArtenFaktor into every per-type
      // entry before their peaks are combined.
      get
      {
        // The per-type peaks are summed before the factor is written into the entries, so this sum
        // uses the peaks as they are at that moment.
        Volumenstrom volumenstrom1 = this.VolumenstromProNutzungsart.Sum<INutzungsartVolumenstromNachDin1988>((Func<INutzungsartVolumenstromNachDin1988, Volumenstrom>) (strom => strom.SpitzenVolumenstrom));
        foreach (INutzungsartVolumenstromNachDin1988 nutzungsartVolumenstromNachDin1988 in this.VolumenstromProNutzungsart)
          nutzungsartVolumenstromNachDin1988.NutzungsArtenFaktor = this.NutzungsArtenFaktor;
        // With factor one, or with zero or one usage type, the plain sum is returned; an empty
        // segment therefore gives zero.
        if (this.NutzungsArtenFaktor == Verhältnis.Eins || this.VolumenstromProNutzungsart.Count<INutzungsartVolumenstromNachDin1988>() <= 1)
          return volumenstrom1;
        Volumenstrom volumenstrom2 = this.VolumenstromProNutzungsart.Max<INutzungsartVolumenstromNachDin1988, Volumenstrom>((Func<INutzungsartVolumenstromNachDin1988, Volumenstrom>) (strom => strom.SpitzenVolumenstrom));
        // The largest type counts fully and the others by the factor. Example: peaks 2.0 and 1.0
        // with factor 0.5 give 2.0 + (3.0 − 2.0) × 0.5 = 2.5.
        Volumenstrom volumenstrom3 = volumenstrom2 + (volumenstrom1 - volumenstrom2) * this.NutzungsArtenFaktor.Value;
        // A factor above one would exceed the plain sum, so the result is capped at it.
        if (volumenstrom3 > volumenstrom1)
          volumenstrom3 = volumenstrom1;
        return volumenstrom3;
      }
    }

    /// <summary>
    /// Counts only units whose consumer sum is positive; units with zero flow do not turn the
    /// single-unit rule in SpitzenVolumenstrom off or on.
    /// </summary>
    private int AnzahlNutzungseinheiten => this.VolumenstromProNutzungseinheit.Count<INutzungseinheitVolumenstromNachDin1988>((Func<INutzungseinheitVolumenstromNachDin1988, bool>) (ne => ne.SummenVolumenstromDerGrößtenVerbraucher > Volumenstrom.Zero));

    ///<inheritdoc/>
    public Volumenstrom SummenVolumenstromAllerNutzungsarten => this.VolumenstromProNutzungsart.Sum<INutzungsartVolumenstromNachDin1988>((Func<INutzungsartVolumenstromNachDin1988, Volumenstrom>) (strom => strom.SummenVolumenstrom));

    ///<inheritdoc/>
    public Volumenstrom VolumenstromAllerDauerVerbraucher => this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen + this.VolumenstromAllerDruckErhöhungsAnlagen;

    ///<inheritdoc/>
    public Volumenstrom VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen { get; internal set; }

    ///<inheritdoc/>
    public Volumenstrom VolumenstromAllerDruckErhöhungsAnlagen { get; internal set; }

    ///<inheritdoc/>
    public Volumenstrom SummenVolumenstromAllerNutzungseinheiten => this.VolumenstromProNutzungseinheit.Sum<INutzungseinheitVolumenstromNachDin1988>((Func<INutzungseinheitVolumenstromNachDin1988, Volumenstrom>) (strom => strom.SummenVolumenstromDerGrößtenVerbraucher));

    /// <summary>
    /// Builds a new result from the left operand's contents and parameters and then merges the
    /// right operand into it; the right operand's parameters are not used.
    /// </summary>
    public static TeilstreckenVolumenstromNachDin1988 operator +(
      TeilstreckenVolumenstromNachDin1988 lha,
      TeilstreckenVolumenstromNachDin1988 rha)
    {
      TeilstreckenVolumenstromNachDin1988 volumenstromNachDin1988 = lha.Clone(lha.NutzungsArtenFaktor, lha.MaxHydrantenTypS, lha.MaxHydrantenTypF);
      volumenstromNachDin1988.AddVolumenstrom((ITeilstreckenVolumenstromNachDin1988) rha);
      return volumenstromNachDin1988;
    }

    /// <summary>
    /// Copies by merging this instance into a fresh empty one with the given parameters. The
    /// largest consumer is carried over only when its flow exceeds the fresh instance's initial
    /// value.
    /// </summary>
    public TeilstreckenVolumenstromNachDin1988 Clone(
      Verhältnis nutzungsArtenFaktor,
      int maxHydrantenTypS,
      int maxHydrantenTypF)
    {
      TeilstreckenVolumenstromNachDin1988 volumenstromNachDin1988 = new TeilstreckenVolumenstromNachDin1988(nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
      volumenstromNachDin1988.AddVolumenstrom((ITeilstreckenVolumenstromNachDin1988) this);
      return volumenstromNachDin1988;
    }

    /// <summary>
    /// Merges a downstream result into this one: per-type and per-unit entries by id, hydrants by
    /// key, continuous and unit-less flows by addition, and the largest consumer by maximum.
    /// </summary>
    public void AddVolumenstrom(ITeilstreckenVolumenstromNachDin1988 abgehenderStrom)
    {
      this.MergeNutzungsartenVolumenströme(abgehenderStrom);
      this.MergeNutzungseinheitenVolumenströme(abgehenderStrom);
      this.MergeHydrantenVolumenströme(abgehenderStrom);
      this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen += abgehenderStrom.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen;
      this.VolumenstromAllerDruckErhöhungsAnlagen += abgehenderStrom.VolumenstromAllerDruckErhöhungsAnlagen;
      // Strictly greater, so on a tie the largest consumer already held here is kept.
      if (abgehenderStrom.VolumenstromDesGrößtenVerbrauchers > this.VolumenstromDesGrößtenVerbrauchers)
      {
        this.VolumenstromDesGrößtenVerbrauchers = abgehenderStrom.VolumenstromDesGrößtenVerbrauchers;
        this.GrößterVerbraucher = abgehenderStrom.GrößterVerbraucher;
      }
      this.VolumenstromVonVerbrauchernOhneNutzungseinheit += abgehenderStrom.VolumenstromVonVerbrauchernOhneNutzungseinheit;
    }

    /// <summary>
    /// An existing type entry accumulates the incoming one; a new type gets its own entry built
    /// from the incoming one rather than storing the incoming object itself.
    /// </summary>
    private void MergeNutzungsartenVolumenströme(ITeilstreckenVolumenstromNachDin1988 abgehenderStrom)
    {
      foreach (INutzungsartVolumenstromNachDin1988 val in abgehenderStrom.VolumenstromProNutzungsart)
      {
        INutzungsartVolumenstromNachDin1988 value;
        if (this.VolumenstromProNutzungsartDictionary.TryGetValue(val.Nutzungsart.NutzungsartId, out value))
          ((NutzungsartVolumenstromNachDin1988) value).AddiereVolumenstromDerNutzungsart((INutzungsartVolumenstromNachDin1988) val);
        else
          this.VolumenstromProNutzungsartDictionary.Add(val.Nutzungsart.NutzungsartId, (INutzungsartVolumenstromNachDin1988) new NutzungsartVolumenstromNachDin1988(val));
      }
    }

    /// <summary>
    /// An existing unit entry records the incoming consumer data; a new unit gets an entry built
    /// from the unit and that data.
    /// </summary>
    private void MergeNutzungseinheitenVolumenströme(ITeilstreckenVolumenstromNachDin1988 abgehenderStrom)
    {
      foreach (INutzungseinheitVolumenstromNachDin1988 val in abgehenderStrom.VolumenstromProNutzungseinheit)
      {
        INutzungseinheitVolumenstromNachDin1988 value;
        if (this.VolumenstromProNutzungseinheitDictionary.TryGetValue(val.Nutzungseinheit.NutzungseinheitId, out value))
          ((NutzungseinheitVolumenstromNachDin1988) value).MerkeVerbraucher(val.VerbraucherDaten);
        else
          this.VolumenstromProNutzungseinheitDictionary.Add(val.Nutzungseinheit.NutzungseinheitId, (INutzungseinheitVolumenstromNachDin1988) new NutzungseinheitVolumenstromNachDin1988(val.Nutzungseinheit, val.VerbraucherDaten));
      }
    }

    private void MergeHydrantenVolumenströme(ITeilstreckenVolumenstromNachDin1988 abgehenderStrom)
    {
      foreach (KeyValuePair<Hydrant, Volumenstrom> angeschlosseneHydranten in abgehenderStrom.AngeschlosseneHydranten)
        this.AngeschlosseneHydranten[angeschlosseneHydranten.Key] = angeschlosseneHydranten.Value;
      this._isHydrantenVolumenstromUpToDate = false;
    }

    /// <summary>
    /// Fills a fresh result from one consumer. Hydrants are kept apart from all other demand; for
    /// other consumers the flow is split into usage type and usage unit.
    /// </summary>
    internal void BerechneVolumenstromFürVerbraucher(
      IEinzelVerbraucher einzelVerbraucher,
      INutzungsart[] nutzungsarten,
      string defaultNutzungsart,
      INutzungseinheit[] nutzungseinheiten,
      Volumenstrom verbraucherVolumenstrom)
    {
      switch (einzelVerbraucher)
      {
        case Hydrant _:
          Hydrant hydrant = (Hydrant) einzelVerbraucher;
          // A hydrant resets continuous flows and the largest consumer, so it adds nothing to peak
          // demand and only shows up through the hydrant sums.
          this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen = Volumenstrom.Zero;
          this.VolumenstromAllerDruckErhöhungsAnlagen = Volumenstrom.Zero;
          this.GrößterVerbraucher = (IEinzelVerbraucher) null;
          this.VolumenstromDesGrößtenVerbrauchers = Volumenstrom.Zero;
          this.AngeschlosseneHydranten.Clear();
          this.AngeschlosseneHydranten[hydrant] = verbraucherVolumenstrom;
          this._isHydrantenVolumenstromUpToDate = false;
          break;
        default:
          Volumenstrom? nullable = new Volumenstrom?();
          // For an Anschlussteil its own SummenVolumenstrom, when present, replaces the consumer
          // flow in the summed values, while the consumer flow still sets the largest-consumer
          // value.
          if (einzelVerbraucher is Anschlussteil anschlussteil)
            nullable = anschlussteil.Merkmale.SummenVolumenstrom;
          this.SetzeNutzungsartenVolumenstrom(einzelVerbraucher, nutzungsarten, defaultNutzungsart, verbraucherVolumenstrom, nullable);
          this.SetzeNutzungseinheitenVolumenstrom(einzelVerbraucher, nutzungseinheiten, verbraucherVolumenstrom, nullable);
          break;
      }
    }

    private void SetzeNutzungsartenVolumenstrom(
      IEinzelVerbraucher einzelVerbraucher,
      INutzungsart[] nutzungsarten,
      string defaultNutzungsart,
      Volumenstrom volumenstrom,
      Volumenstrom? anschlussteilSummenVolumenstrom)
    {
      // The consumer is always recorded as the largest consumer, even for continuous consumers
      // whose flow does not reach VolumenstromDesGrößtenVerbrauchers.
      EinzelVerbraucherMerkmale merkmale = einzelVerbraucher.Merkmale;
      Volumenstrom volumenstrom1 = Volumenstrom.Zero;
      this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.VolumenstromAllerDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.GrößterVerbraucher = einzelVerbraucher;
      // Continuous consumers feed only the continuous flow, and their type entry is created with
      // zero flow; other consumers set the largest-consumer flow and, unless ignored, their type
      // flow.
      if (merkmale.GetDurchflussBerechnungsTyp() == DurchflussBerechnungsTyp.Dauerverbraucher)
      {
        this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen = anschlussteilSummenVolumenstrom ?? volumenstrom;
      }
      else
      {
        this.VolumenstromDesGrößtenVerbrauchers = volumenstrom;
        if (merkmale.GetDurchflussBerechnungsTyp() != DurchflussBerechnungsTyp.Ignorieren)
          volumenstrom1 = anschlussteilSummenVolumenstrom ?? volumenstrom;
      }
      // An empty type id on the consumer falls back to defaultNutzungsart; an id not among the
      // available types raises a component error instead of being skipped.
      string nutzungsartId = string.IsNullOrEmpty(merkmale.NutzungsartId) ? defaultNutzungsart : merkmale.NutzungsartId;
      INutzungsart nutzungsart = ((IEnumerable<INutzungsart>) nutzungsarten).FirstOrDefault<INutzungsart>((Func<INutzungsart, bool>) (na => na.NutzungsartId == nutzungsartId));
      if (nutzungsart == null)
        throw new InvalidBauteilExceptionWithoutDeleteQuickFix(einzelVerbraucher.HauptBauteil, DitaText.Create_Deprecated("Fehler in der Volumenstromberechnung: undefinierte Nutzungsart '" + nutzungsartId + "' in Verbraucher.", "MSG_InvalidNutzungsart"));
      // Indexer assignment replaces any entry with the same id, which matches filling a fresh leaf
      // result from one consumer.
      this.VolumenstromProNutzungsartDictionary[nutzungsartId] = (INutzungsartVolumenstromNachDin1988) new NutzungsartVolumenstromNachDin1988(nutzungsart, volumenstrom1);
    }

    ///<inheritdoc/>
    public IEinzelVerbraucher GrößterVerbraucher { get; internal set; }

    private void SetzeNutzungseinheitenVolumenstrom(
      IEinzelVerbraucher einzelVerbraucher,
      INutzungseinheit[] nutzungseinheiten,
      Volumenstrom volumenstrom,
      Volumenstrom? anschlussteilSummenVolumenstrom)
    {
      // The Anschlussteil sum, when given, takes precedence over the consumer flow for the unit as
      // well.
      Volumenstrom volumenstrom1 = anschlussteilSummenVolumenstrom ?? volumenstrom;
      EinzelVerbraucherMerkmale merkmale = einzelVerbraucher.Merkmale;
      if (!string.IsNullOrEmpty(merkmale.NutzungseinheitId))
      {
        INutzungseinheit nutzungseinheit = ((IEnumerable<INutzungseinheit>) nutzungseinheiten).FirstOrDefault<INutzungseinheit>((Func<INutzungseinheit, bool>) (ne => ne.NutzungseinheitId == merkmale.NutzungseinheitId));
        // An unknown unit id is reported as an error on the consumer's main component rather than
        // counted as unit-less flow.
        if (nutzungseinheit == null)
          throw new InvalidBauteilExceptionWithoutDeleteQuickFix(einzelVerbraucher.HauptBauteil, DitaText.Create_Deprecated("Fehler in der Volumenstromberechnung: undefinierte Nutzungseinheit '" + merkmale.NutzungseinheitId + "' in Verbraucher.", "MSG_InvalidNutzungseinheit"));
        this.VolumenstromProNutzungseinheitDictionary[merkmale.NutzungseinheitId] = (INutzungseinheitVolumenstromNachDin1988) new NutzungseinheitVolumenstromNachDin1988(nutzungseinheit, einzelVerbraucher, volumenstrom1);
      }
      else
      {
        // Consumers without a usage unit add to the unit-less flow only when their type is
        // Normal. A non-zero unit-less flow disables the usage-unit rule in
        // SpitzenVolumenstrom.
        if (merkmale.GetDurchflussBerechnungsTyp() != DurchflussBerechnungsTyp.Normal)
          return;
        this.VolumenstromVonVerbrauchernOhneNutzungseinheit += volumenstrom1;
      }
    }

    /// <summary>
    /// Formats the design, continuous and hydrant flows plus each type and unit in sorted order
    /// with two decimals in the current culture. Building the string reads the derived properties,
    /// so it also refreshes the hydrant cache and writes the factor into each type entry.
    /// </summary>
    public override string ToString() => string.Format("Auslegung: {0:F2} l/s. Dauer: {1:F2} l/s. Hydr: {2:F2} l/s. NAs: {3} NEs: {4}", (object) this.AuslegungsVolumenstrom.InLtrProSek, (object) this.VolumenstromAllerDauerVerbraucher.InLtrProSek, (object) this.HydrantenVolumenstrom.InLtrProSek, (object) string.Join(". ", this.VolumenstromProNutzungsart.OrderBy<INutzungsartVolumenstromNachDin1988, string>((Func<INutzungsartVolumenstromNachDin1988, string>) (v => v.Nutzungsart.Name)).Select<INutzungsartVolumenstromNachDin1988, string>((Func<INutzungsartVolumenstromNachDin1988, string>) (v => string.Format("{0}={1:F2} l/s", (object) v.Nutzungsart.Name, (object) v.SpitzenVolumenstrom.InLtrProSek)))), (object) string.Join(". ", this.VolumenstromProNutzungseinheit.OrderBy<INutzungseinheitVolumenstromNachDin1988, string>((Func<INutzungseinheitVolumenstromNachDin1988, string>) (v => v.Nutzungseinheit.NutzungseinheitId)).Select<INutzungseinheitVolumenstromNachDin1988, string>((Func<INutzungseinheitVolumenstromNachDin1988, string>) (v => string.Format("{0}={1:F2} l/s", (object) v.Nutzungseinheit, (object) v.SummenVolumenstromDerGrößtenVerbraucher.InLtrProSek)))));

    /// <summary>
    /// Builds a new result with the given parameters from this one and applies the
    /// pressure-regulating component's flow type to it, leaving this instance's contents in place.
    /// </summary>
    internal TeilstreckenVolumenstromNachDin1988 ErzeugeTeilstreckenVolumenstromFürDruckregulierungsVerbraucher(
      DurchflussBerechnungsTyp? durchflussBerechnungsTyp,
      IEnumerable<INutzungsart> nutzungsarten,
      string defaultNutzungsart,
      Verhältnis nutzungsArtenFaktor,
      int maxHydrantenTypS,
      int maxHydrantenTypF)
    {
      TeilstreckenVolumenstromNachDin1988 volumenstromNachDin1988 = new TeilstreckenVolumenstromNachDin1988(nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);
      volumenstromNachDin1988.MergeTeilstreckenVolumenstromFürDruckregulierungsVerbraucher((ITeilstreckenVolumenstromNachDin1988) this, durchflussBerechnungsTyp, nutzungsarten, defaultNutzungsart);
      return volumenstromNachDin1988;
    }

    internal void MergeTeilstreckenVolumenstromFürDruckregulierungsVerbraucher(
      ITeilstreckenVolumenstromNachDin1988 ausgehenderVolumenstrom,
      DurchflussBerechnungsTyp? durchflussBerechnungsTyp,
      IEnumerable<INutzungsart> nutzungsarten,
      string defaultNutzungsart)
    {
      // Everything downstream is merged first, so the type-specific reshaping below works on the
      // complete downstream demand.
      this.AddVolumenstrom(ausgehenderVolumenstrom);
      // A null type is treated as Normal, which leaves the merged flows unchanged.
      switch (durchflussBerechnungsTyp ?? DurchflussBerechnungsTyp.Normal)
      {
        case DurchflussBerechnungsTyp.Dauerverbraucher:
          this.SetzeVolumenstromFürDruckErhöhungsAnlageMitDauerVerbrauch();
          break;
        case DurchflussBerechnungsTyp.Ignorieren:
          this.SetzeVolumenstromFürIgnorierteDruckErhöhungsAnlage(nutzungsarten, defaultNutzungsart);
          break;
      }
    }

    /// <summary>
    /// Turns all downstream demand into one booster continuous flow. The design flow is read before
    /// anything is reset, since clearing the types, units and continuous flows first would make it
    /// zero. Example: peak 2.0 and continuous 0.5 give a booster flow of 2.5; afterwards the peak
    /// is 0 and the design flow is 0 + 2.5 = 2.5.
    /// </summary>
    public virtual void SetzeVolumenstromFürDruckErhöhungsAnlageMitDauerVerbrauch()
    {
      if (this.SpitzenVolumenstrom + this.VolumenstromAllerDauerVerbraucher > Volumenstrom.Zero)
      {
        this.VolumenstromAllerDruckErhöhungsAnlagen = this.AuslegungsVolumenstrom;
        // Clearing the largest consumer stops it from lifting the peak again, which would count
        // its demand twice next to the booster flow.
        this.GrößterVerbraucher = (IEinzelVerbraucher) null;
        this.VolumenstromDesGrößtenVerbrauchers = Volumenstrom.Zero;
      }
      else
        this.VolumenstromAllerDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.VolumenstromVonVerbrauchernOhneNutzungseinheit = Volumenstrom.Zero;
      // The entries are copied to a separate dictionary before the original is cleared and
      // refilled, so the loop never modifies the collection it enumerates.
      Dictionary<string, INutzungsartVolumenstromNachDin1988> volumenstromProNutzungsartDictionary = new Dictionary<string, INutzungsartVolumenstromNachDin1988>((IDictionary<string, INutzungsartVolumenstromNachDin1988>) this.VolumenstromProNutzungsartDictionary);
      this.VolumenstromProNutzungsartDictionary.Clear();
      // Each usage type stays listed but with zero flow, so later merges upstream still find the
      // type by id.
      foreach (INutzungsartVolumenstromNachDin1988 nutzungsartVolumenstromNachDin1988 in volumenstromProNutzungsartDictionary.Values)
        this.VolumenstromProNutzungsartDictionary.Add(nutzungsartVolumenstromNachDin1988.Nutzungsart.NutzungsartId, (INutzungsartVolumenstromNachDin1988) new NutzungsartVolumenstromNachDin1988(nutzungsartVolumenstromNachDin1988.Nutzungsart, Volumenstrom.Zero));
      this.VolumenstromProNutzungseinheitDictionary.Clear();
    }

    /// <summary>
    /// Drops all downstream continuous, type and unit demand while keeping the largest consumer and
    /// the hydrants. After this the peak is at most the largest non-hydrant consumer's flow, and
    /// the design flow may fall back to the hydrant flow.
    /// </summary>
    public virtual void SetzeVolumenstromFürIgnorierteDruckErhöhungsAnlage(
      IEnumerable<INutzungsart> nutzungsarten,
      string defaultNutzungsart)
    {
      this.VolumenstromAllerDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen = Volumenstrom.Zero;
      this.VolumenstromVonVerbrauchernOhneNutzungseinheit = Volumenstrom.Zero;
      Dictionary<string, INutzungsartVolumenstromNachDin1988> volumenstromProNutzungsartDictionary = new Dictionary<string, INutzungsartVolumenstromNachDin1988>((IDictionary<string, INutzungsartVolumenstromNachDin1988>) this.VolumenstromProNutzungsartDictionary);
      this.VolumenstromProNutzungsartDictionary.Clear();
      foreach (INutzungsartVolumenstromNachDin1988 nutzungsartVolumenstromNachDin1988 in volumenstromProNutzungsartDictionary.Values)
        this.VolumenstromProNutzungsartDictionary.Add(nutzungsartVolumenstromNachDin1988.Nutzungsart.NutzungsartId, (INutzungsartVolumenstromNachDin1988) new NutzungsartVolumenstromNachDin1988(nutzungsartVolumenstromNachDin1988.Nutzungsart, Volumenstrom.Zero));
      this.VolumenstromProNutzungseinheitDictionary.Clear();
    }

    /// <summary>
    /// Returns a copy with flows scaled by the given share. Example: a share of 0.4 turns a type
    /// sum of 5.0 into 2.0 and a hydrant flow of 1.0 into 0.4.
    /// </summary>
    public TeilstreckenVolumenstromNachDin1988 ErzeugeAnteiligenVolumenstrom(
      Verhältnis anteil)
    {
      TeilstreckenVolumenstromNachDin1988 volumenstromNachDin1988 = this.Clone(this.NutzungsArtenFaktor, this.MaxHydrantenTypS, this.MaxHydrantenTypF);
      volumenstromNachDin1988.VolumenstromProNutzungsartDictionary.Clear();
      // Type entries are rebuilt from the type and its scaled summed flow only; peak values of the
      // copy are then derived from these scaled sums.
      foreach (KeyValuePair<string, INutzungsartVolumenstromNachDin1988> nutzungsartVolumenstrom in this.VolumenstromProNutzungsartDictionary)
        volumenstromNachDin1988.VolumenstromProNutzungsartDictionary.Add(nutzungsartVolumenstrom.Key, (INutzungsartVolumenstromNachDin1988) new NutzungsartVolumenstromNachDin1988(nutzungsartVolumenstrom.Value.Nutzungsart, nutzungsartVolumenstrom.Value.SummenVolumenstrom * anteil.Value));
      volumenstromNachDin1988.VolumenstromProNutzungseinheitDictionary.Clear();
      foreach (KeyValuePair<string, INutzungseinheitVolumenstromNachDin1988> nutzungseinheitVolumenstrom in this.VolumenstromProNutzungseinheitDictionary)
      {
        // Each consumer record of a unit is scaled on its own while keeping its variant and flow
        // type, so the unit sums of the copy shrink by the same share.
        VerbraucherDaten[] array = nutzungseinheitVolumenstrom.Value.VerbraucherDaten.Select<VerbraucherDaten, VerbraucherDaten>((Func<VerbraucherDaten, VerbraucherDaten>) (d => new VerbraucherDaten(d.Volumenstrom * anteil.Value, d.VerbraucherVariante, new DurchflussBerechnungsTyp?(d.DurchflussBerechnungsTyp)))).ToArray<VerbraucherDaten>();
        volumenstromNachDin1988.VolumenstromProNutzungseinheitDictionary.Add(nutzungseinheitVolumenstrom.Key, (INutzungseinheitVolumenstromNachDin1988) new NutzungseinheitVolumenstromNachDin1988(nutzungseinheitVolumenstrom.Value.Nutzungseinheit, (IEnumerable<VerbraucherDaten>) array));
      }
      volumenstromNachDin1988.VolumenstromDauerVerbraucherOhneDruckErhöhungsAnlagen *= anteil.Value;
      volumenstromNachDin1988.VolumenstromAllerDruckErhöhungsAnlagen *= anteil.Value;
      // The largest consumer itself is kept, only its flow is scaled, so the floor in
      // SpitzenVolumenstrom scales with the share.
      volumenstromNachDin1988.VolumenstromDesGrößtenVerbrauchers *= anteil.Value;
      volumenstromNachDin1988.VolumenstromVonVerbrauchernOhneNutzungseinheit *= anteil.Value;
      // The scaled hydrant flows are built in a separate dictionary first and then written back,
      // so the hydrant map of the copy is never changed while it is enumerated.
      Dictionary<Hydrant, Volumenstrom> dictionary = volumenstromNachDin1988.AngeschlosseneHydranten.ToDictionary<KeyValuePair<Hydrant, Volumenstrom>, Hydrant, Volumenstrom>((Func<KeyValuePair<Hydrant, Volumenstrom>, Hydrant>) (kv => kv.Key), (Func<KeyValuePair<Hydrant, Volumenstrom>, Volumenstrom>) (kv => kv.Value * anteil.Value));
      volumenstromNachDin1988.AngeschlosseneHydranten.Clear();
      foreach (KeyValuePair<Hydrant, Volumenstrom> keyValuePair in dictionary)
        volumenstromNachDin1988.AngeschlosseneHydranten.Add(keyValuePair.Key, keyValuePair.Value);
      this._isHydrantenVolumenstromUpToDate = false;
      return volumenstromNachDin1988;
    }
  }
}
