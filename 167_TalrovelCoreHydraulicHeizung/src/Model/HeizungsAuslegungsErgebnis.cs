/*
 * Holds the result of a heating design calculation: the flow paths, all pipe sections, the
 * sections reported as used, and the thermal distribution systems from which networks, circuits
 * and end flow paths are read. Two lookups are built on first access and then cached: flow paths
 * grouped by end component, and, for each circulation circuit, its sections inside a transfer
 * circuit together with that circuit's pressure loss. SortiereErgebnis sorts the networks, merges
 * the sections of circuits and end flow paths into AlleTeilstrecken and renumbers networks,
 * circuits, end flow paths and sections. TryGetTeilstreckenFolge finds sequences by the numbers
 * assigned there.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.Ergebnis;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
  [Serializable]
  public class HeizungsAuslegungsErgebnis :
     AuslegungsErgebnis, IHeizungsAuslegungsErgebnis
  {
    /// <summary>
    /// Creates an empty result, so the used sections are derived from an empty AlleTeilstrecken.
    /// </summary>
    public HeizungsAuslegungsErgebnis()
      :
      this(Enumerable.Empty<IHeizungsFließweg>(), Enumerable.Empty<Teilstrecke>())
    {
    }

    /// <summary>
    /// Passes null for the used sections, so the internal constructor derives them from
    /// alleTeilstrecken.
    /// </summary>
    public HeizungsAuslegungsErgebnis(IEnumerable<IHeizungsFließweg> fließwege,
      IEnumerable<Teilstrecke> alleTeilstrecken)
      :
      this(fließwege,alleTeilstrecken, null)
    {
    }

    private readonly IHeizungsFließweg[] _fließwege;
    /// <summary>
    /// Cache for EndbauteilFließwege, null until first read and never reset afterwards.
    /// </summary>
    private IDictionary<IEndbauteil, IHeizungsFließweg[]> _endbauteilFließwege;
    /// <summary>
    /// Filled on first read and never reset, so ThermischeVerteilsysteme and
    /// HydraulischeAbschnittsErgebnisse must be set before the first call to
    /// GetÜbergabeAbschnittTeilstrecken.
    /// </summary>
    private IDictionary<IHydraulischerKreis, TeilstreckenMitÜbergabeKreisDruckVerlust> _übergabeAbschnittsTeilstrecken;
    /// <summary>
    /// Fixed at construction; SortiereErgebnis replaces AlleTeilstrecken but leaves this array
    /// unchanged.
    /// </summary>
    private readonly Teilstrecke[] _durchflosseneTeilstrecken;
    /// <summary>
    /// Starts empty so the derived enumerations yield nothing before the systems are assigned.
    /// </summary>
    private IThermischesVerteilsystem[] _thermischeVerteilsysteme = Array.Empty<IThermischesVerteilsystem>();

    /// <summary>
    /// Must hold an entry for every network of every distribution system, otherwise building the
    /// transfer lookup throws.
    /// </summary>
    public HydraulischeAbschnittsErgebnisse HydraulischeAbschnittsErgebnisse { get; set; } = new HydraulischeAbschnittsErgebnisse();

    internal HeizungsAuslegungsErgebnis(IEnumerable<IHeizungsFließweg> fließwege,
      IEnumerable<Teilstrecke> alleTeilstrecken, Teilstrecke[] durchflosseneTeilstrecken)
      :
      base(alleTeilstrecken)
    {
      _fließwege = fließwege.ToArray();
      // AlleTeilstrecken is already set by the base constructor here; e.g. sections A, B, C with B
      // belonging to an unconnected component give A, C.
      _durchflosseneTeilstrecken = durchflosseneTeilstrecken??
        AlleTeilstrecken.Where(ts => !ts.IstTeilstreckeVonNichtAngebundenemBauteil()).ToArray();
    }

    private IDictionary<IEndbauteil, IHeizungsFließweg[]> EndbauteilFließwege
    {
      get
      {
        return _endbauteilFließwege ?? (_endbauteilFließwege = BerechneFließwegeVonEndbauteil());
      }
    }

    private IDictionary<IHydraulischerKreis, TeilstreckenMitÜbergabeKreisDruckVerlust> ÜbergabeAbschnittsTeilstrecken
    {
      get
      {
        return _übergabeAbschnittsTeilstrecken ?? (_übergabeAbschnittsTeilstrecken = BerechneÜbergabeAbschnittsTeilstrecken());
      }
    }

    public override IEnumerable<Teilstrecke> Teilstrecken =>
      _durchflosseneTeilstrecken;
    public IEnumerable<IThermischeZirkulationsAnlage> ThermischeZirkulationsAnlagen =>
       _thermischeVerteilsysteme.SelectMany(v => v.ZirkulationsAnlagen);

    public IEnumerable<IThermischesVerteilsystem> ThermischeVerteilsysteme 
    {
      get => _thermischeVerteilsysteme;
      // The sequence is copied with ToArray; a null value throws.
      set => _thermischeVerteilsysteme = value.ToArray();
    }

    public IEnumerable<IHydraulischerKreis> HydraulischeKreise =>
      ThermischeVerteilsysteme.SelectMany(z => z.HydraulischeKreise);

    IEnumerable<IHeizungsFließweg> IHeizungsAuslegungsErgebnis.Fließwege => _fließwege;

    /// <summary>
    /// Cast fails during enumeration if any section is not a HeizungsTeilstrecke.
    /// </summary>
    IEnumerable<HeizungsTeilstrecke> IHeizungsAuslegungsErgebnis.AlleTeilstrecken =>
  AlleTeilstrecken.Cast<HeizungsTeilstrecke>();

    IEnumerable<HeizungsTeilstrecke> IHeizungsAuslegungsErgebnis.Teilstrecken =>
      Teilstrecken.Cast<HeizungsTeilstrecke>();

    /// <summary>
    /// Distinct removes components that appear in several sections.
    /// </summary>
    public override IEnumerable<IRohrnetzBauteil> Bauteile =>
       AlleTeilstrecken.SelectMany(fw => fw.Bauteile).Distinct();

    public override IEnumerable<IAusgelegterFließweg> Fließwege => _fließwege;

    public IEnumerable<IHeizungsFließweg> GetFließwege(IEndbauteil endbauteil)
    {
      // An unknown end component yields an empty array instead of an exception.
      return EndbauteilFließwege.TryGetValue(endbauteil, out IHeizungsFließweg[] value) ? value : Array.Empty<IHeizungsFließweg>();
    }

    /// <summary>Sortiert Ergebnis so, dass das Ergebnis schöner/übersichtlicher zu lesen ist.</summary>
    public void SortiereErgebnis()
    {
      // First pass sorts the networks of each circulation plant, then notifies the distribution
      // system.
      foreach (var verteilsystem in ThermischeVerteilsysteme)
      {
        foreach (var zirkulationsAnlage in verteilsystem.ZirkulationsAnlagen)
        {
          zirkulationsAnlage.SortiereHydraulischeNetze();
        }
        verteilsystem.OnUpdateZirkulationsAnlagen();
      }

      var zusätzlicheTeilstrecken = new List<Teilstrecke>();
      foreach (var verteilsystem in ThermischeVerteilsysteme)
      {
        foreach (var zirkulationsAnlage in verteilsystem.ZirkulationsAnlagen)
        {
          // Circuit sections are deduplicated and then united with the end flow path sections of
          // the same plant; duplicates across plants are removed by the Union below.
          var leitungsteilstrecken = zirkulationsAnlage.HydraulischeKreise
                                                               .SelectMany(hk => hk.Teilstrecken)
                                                               .Distinct()
                                                               .Union(zirkulationsAnlage.EndständigeFließwege
                                                                                              .SelectMany(fw =>  fw.Teilstrecken));
          zusätzlicheTeilstrecken.AddRange(leitungsteilstrecken);
        }
      }

      // Collected sections come first, followed by previous sections not yet present; e.g.
      // collected B, A and previous A, C give B, A, C.
      base.AlleTeilstrecken = zusätzlicheTeilstrecken.Union(AlleTeilstrecken).ToArray();
      // Networks, then circuits and end flow paths, then sections are renumbered, each from 1.
      UpdateHydraulischeNetzNummern();
      UpdateHydraulischerKreisNummern();
      TeilstreckenModell.UpdateTeilstreckenNummern(AlleTeilstrecken);
    }

    public override IEnumerable<Teilstrecke> GetTeilstreckenVonUngünstigstenFließwegen()
    {
      // Uses only the first circuit of the first distribution system; with no circuits the result
      // is empty.
      IEnumerable<Teilstrecke> ts = HydraulischeKreise.FirstOrDefault()?.Teilstrecken;
      return ts ?? Enumerable.Empty<Teilstrecke>();
    }

    public TeilstreckenMitÜbergabeKreisDruckVerlust GetÜbergabeAbschnittTeilstrecken(IHydraulischerKreis hydraulischerKreis)
    {
      // Throws KeyNotFoundException for a circuit not listed in the ZirkulationsKreise of any
      // network.
      return ÜbergabeAbschnittsTeilstrecken[hydraulischerKreis];
    }
    private IDictionary<IEndbauteil, IHeizungsFließweg[]> BerechneFließwegeVonEndbauteil()
    {
      // Flow paths with the same end component share one array in their original order.
      return Fließwege.OfType<IHeizungsFließweg>().GroupBy(fw => fw.GetEndbauteil())
        .ToDictionary(group => group.Key, group => group.ToArray());
    }

    private void UpdateHydraulischeNetzNummern()
    {
      // One counter runs across all systems; e.g. two networks in the first system get 1 and 2,
      // the next system's first network gets 3.
      var lfd = 0;
      foreach (var verteilsystem in ThermischeVerteilsysteme)
      {
        foreach (var hydraulischesNetz in verteilsystem.HydraulischeNetze)
        {
          hydraulischesNetz.LaufendeNummer = ++lfd;
        }
      }
    }

    private void UpdateHydraulischerKreisNummern()
    {
      // Circuits and end flow paths share one counter, circuits first within each system; e.g. two
      // circuits and one end path give 1, 2, 3, and the next system starts at 4.
      int lfd = 0;

      foreach (var verteilsystem in ThermischeVerteilsysteme)
      {
        foreach (var hydraulischerKreis in verteilsystem.HydraulischeKreise)
        {
          lfd++;
          hydraulischerKreis.LaufendeNummer = lfd;
        }

        foreach (var endständigeFließweg in verteilsystem.EndständigeFließwege)
        {
          lfd++;
          endständigeFließweg.LaufendeNummer = lfd;
        }
      }
    }

    /// <summary>
    /// Only the first Einbauteil whose main component is a thermal consumer or an overflow
    /// three-way mixer decides the result; later elements are not checked.
    /// </summary>
    private bool HatÜbergabekreisVerbraucherBauteile(Teilstrecke teilstrecke)
    {
      foreach (var element in teilstrecke.Einbauteile)
      {
        var hauptbauteil = element.HauptBauteil;
        switch (hauptbauteil)
        {
          case IThermischerVerbraucher:
            return element.IstEinbauteilVonThermischerVerbraucher();

          case DreiWegeMischer mischer when mischer.SchaltungsArt == SchaltungsArt.Überström:
            return true;
        }
      }
      return false;
    }

    private IDictionary<IHydraulischerKreis, TeilstreckenMitÜbergabeKreisDruckVerlust> BerechneÜbergabeAbschnittsTeilstrecken()
    {
      var übergabeKreisTeilstreckenDict = new Dictionary<IHydraulischerKreis, TeilstreckenMitÜbergabeKreisDruckVerlust>();
      var hydraulsicheAbschnitteDict = HydraulischeAbschnittsErgebnisse.HydraulischeAbschnitteDict;
      foreach (var thmsv in ThermischeVerteilsysteme)
      {
        foreach (var hydraulischesNetz in thmsv.HydraulischeNetze)
        {
          // Keeps only transfer-circuit sections containing at least one qualifying pipe section;
          // a network missing from the dictionary throws.
          var netzÜbergabeKreisErgebnisse = hydraulsicheAbschnitteDict[hydraulischesNetz]
            .Where(e => e.Teilstrecken.Any(ts => e.IstÜbergabeKreis && this.HatÜbergabekreisVerbraucherBauteile(ts)));

          var übergabekreisTeilstreckenDict = new Dictionary<Teilstrecke, DruckVerlust>();

          foreach (var hydraulischerAbschnitt in netzÜbergabeKreisErgebnisse)
          {
            foreach (var ts in hydraulischerAbschnitt.Teilstrecken)
            {
              // Throws if one pipe section belongs to two kept sections of the same network.
              übergabekreisTeilstreckenDict.Add(ts, hydraulischerAbschnitt.DruckVerlust);
            }
          }

          // Circuits come from each network's ZirkulationsKreise, not from the distribution
          // system's HydraulischeKreise.
          foreach (var zirkulationskreis in hydraulischesNetz.ZirkulationsKreise.Cast<IHydraulischerKreis>())
          {
            TeilstreckenMitÜbergabeKreisDruckVerlust teilstreckenMitÜbergabeKreisDruckVerlust = null;
            foreach (var ts in zirkulationskreis.Teilstrecken)
            {
              if (übergabekreisTeilstreckenDict.ContainsKey(ts))
              {
                // The pressure loss comes from the first matching pipe section of the circuit;
                // later matches only add their sections.
                teilstreckenMitÜbergabeKreisDruckVerlust ??= new TeilstreckenMitÜbergabeKreisDruckVerlust
                {
                  ÜbergabekreisDruckverlust = übergabekreisTeilstreckenDict[ts]
                };
                teilstreckenMitÜbergabeKreisDruckVerlust.Teilstrecken.Add(ts);
              }
            }
            // A circuit without matching sections gets an empty entry with zero loss; a circuit
            // listed in two networks makes Add throw.
            übergabeKreisTeilstreckenDict.Add(zirkulationskreis, teilstreckenMitÜbergabeKreisDruckVerlust ?? new TeilstreckenMitÜbergabeKreisDruckVerlust { ÜbergabekreisDruckverlust = DruckVerlust.Zero });
          }
        }
      }

      return übergabeKreisTeilstreckenDict;
    }

    #region implement ITeilstreckenModell
    /// <summary>
    /// Lazy iterator that re-reads the current systems on every enumeration: each system's network
    /// circuits first, then its end flow paths.
    /// </summary>
    public override IEnumerable<ITeilstreckenFolge> TeilstreckenFolgen
    {
      get
      {
        foreach (var verteilsystem in ThermischeVerteilsysteme)
        {
          foreach (var hydraulischesNetz in verteilsystem.HydraulischeNetze)
          {
            foreach (var hydraulischerKreis in hydraulischesNetz.ZirkulationsKreise)
            {
              yield return hydraulischerKreis;
            }
          }
          foreach (var endständigerFließweg in verteilsystem.EndständigeFließwege)
          {
            yield return endständigerFließweg;
          }
        }
      }
    }

    /// <summary>
    /// Linear search returning the first circuit or heating flow path with the number, or null if
    /// none matches.
    /// </summary>
    public override ITeilstreckenFolge TryGetTeilstreckenFolge(int laufendeNummer)
    {
      foreach (var teilstreckenFolge in TeilstreckenFolgen)
      {
        if (teilstreckenFolge is IHydraulischerKreis hkr && hkr.LaufendeNummer == laufendeNummer)
        {
          return hkr;
        }
        if (teilstreckenFolge is IHeizungsFließweg fliessweg && fliessweg.LaufendeNummer == laufendeNummer)
        {
          return fliessweg;
        }
      }
      return null;
    }

    public override int? TryGetLaufendeNummer(ITeilstreckenFolge teilstreckenFolge)
    {
      if (teilstreckenFolge is IHydraulischerKreis hkr)
      {
        return hkr.LaufendeNummer;
      }
      if (teilstreckenFolge is IHeizungsFließweg fliessweg)
      {
        return fliessweg.LaufendeNummer;
      }
      // Any other kind of sequence has no number.
      return null;
    }
    #endregion
  }
}
