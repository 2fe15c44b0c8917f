/*
 * Converts a drinking-water design result into a circulation simulation document of type dcs.
 * GetSimulationModel walks every pressure stage and asks GetCirculationModel for one boiler per
 * circulation system. Each boiler carries its circulating sections and its flow paths.
 * GetTeilstrecken turns each section into a section record, and the Get… helpers fill it with
 * pumps, valves, apparatus, curve-based fittings, flow splitters and measure points. Every
 * exported object is built by CreateSymbol, which takes ids from the component and text from the
 * material repository. The class keeps no state between calls apart from the injected repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Simulation
{
  /// <summary>
  /// Stateless apart from the repository, so one instance can convert several results one after
  /// another.
  /// </summary>
  public class ErgebnisModelToSimulationModelConverter
  {
    /// <summary>
    /// Used only by CreateSymbol to look up the short texts of a linked article.
    /// </summary>
    private readonly IMaterialRepository _materialRepository;
    /// <summary>
    /// Reference flow used by BerechneVgPg when an apparatus has no nominal data of its own.
    /// </summary>
    private static readonly Volumenstrom EinKubikMeterProStunde = Volumenstrom.FromM3ProH(1);

    public ErgebnisModelToSimulationModelConverter(IMaterialRepository materialRepository)
    {
      _materialRepository = materialRepository;
    }

    /// <summary>
    /// The boilers of all pressure stages go into one flat array, in stage order. With
    /// automaticDisinfect, each boiler with a positive maximum spread is followed directly by a
    /// disinfection copy.
    /// </summary>
    public dcs GetSimulationModel(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen, bool automaticDisinfect = false)
    {
      // These fixed values are not taken from the options. The same object is assigned to both
      // params and projectparams, so a change through one reference shows in the other.
      var parameter = new simulationParameter { twwa = 50, twza = 30, vmax = 1, vmaxflushingsystem = 3, maxflushingtime = 3600 };

      var dcs = new dcs { version = "1.0", cover = new cover(), @params = parameter, projectparams = parameter };

      var list = new List<boiler>();
      foreach (var druckstufe in trinkwasserAuslegungsErgebnis.Druckstufen)
      {
        // GetCirculationModel is a lazy iterator, so its boilers are only built here, while the
        // loop enumerates it.
        var boilers = GetCirculationModel(druckstufe, imTrinkwasserDimensionierungsOptionen);
        foreach (var boiler in boilers)
        {
          list.Add(boiler);
          // A chiller's maxtempdiff is made negative in GetCirculationModel, so a chiller never
          // gets a disinfection copy. For example, a 5 K spread becomes -5 and fails this test.
          if (automaticDisinfect && boiler.maxtempdiff > 0)
          {
            var thermalDesinfection = CloneBoiler(boiler);
            thermalDesinfection.mode = simulationMode.Disinfect;
            // The suffix keeps the copy's id distinct from the boiler it was cloned from.
            thermalDesinfection.id = boiler.id + " (th. des.)";
            thermalDesinfection.description = boiler.description + " (th. des.)";
            list.Add(thermalDesinfection);
          }
        }
      }
      // Stays an empty array when no stage has a circulation system.
      dcs.boiler = list.ToArray();
      return dcs;
    }

    /// <summary>
    /// Returns a flow and the pressure loss at that flow as one pair of values. A water meter with
    /// its nominal flow of 2.5 m³/h and its loss at that flow gives vg 2.5 and its loss in hPa; any
    /// other apparatus gives vg 1 and its computed loss at 1 m³/h.
    /// </summary>
    private void BerechneVgPg(ApparatBasis sv, out double vgInM3ProH, out double pgInHPa)
    {
      if (sv is Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate.Wasserzähler wasserZähler)
      {
        // A missing nominal value gives 0 for that half of the pair instead of throwing.
        vgInM3ProH = wasserZähler.NennDurchfluss?.InM3ProH ?? 0;
        pgInHPa = wasserZähler.DruckVerlustBeiNennDurchfluss?.InHPa ?? 0;
      }
      else
      {
        // The pair is taken from the part's own pressure-loss calculation at the 1 m³/h reference
        // point.
        vgInM3ProH = EinKubikMeterProStunde.InM3ProH;
        pgInHPa = sv.BerechneDruckverlust(EinKubikMeterProStunde).InHPa;
      }
    }

    /// <summary>
    /// Builds a new mapper configuration on each call. The copy starts with every property of the
    /// source, and GetSimulationModel then overwrites its mode, id and description.
    /// </summary>
    private boiler CloneBoiler(boiler source)
    {
      // Nutze AutoMapper für eine flache Kopie der Properties. 
      var config = new MapperConfiguration(cfg => cfg.CreateMap<boiler, boiler>());
      var mapper = config.CreateMapper();

      return mapper.Map<boiler>(source);
    }

    /// <summary>
    /// Creates any simulation object and fills id and text from BauteilId, handle from the main
    /// component's ObjectId, and description from the display name. Callers pass either the part
    /// itself or its main component, and that choice decides which id is exported.
    /// </summary>
    private T CreateSymbol<T>(DatanormLink datanormLink, IRohrnetzBauteil bauteil) where T : simulationObject, new()
    {
      // The object initialiser needs the new() constraint on T.
      var neuesSymbol = new T
       {
         id = bauteil.BauteilId,
         handle = bauteil.HauptBauteil.ObjectId,
         text = bauteil.BauteilId,
         description = bauteil.DisplayName,
         OKS = bauteil.OKS
       };
      T erg = neuesSymbol;
      // Without a Datanorm link, the article ids and short texts stay unset. If the repository
      // finds no article, only the short texts stay null.
      if (datanormLink != null)
      {
        erg.artikelId = datanormLink.ArtikelId;
        erg.herstellerId = datanormLink.HerstellerId;
        var ar = _materialRepository.TryGetArticle(datanormLink.ToArticleLink());
        erg.shortText1 = ar?.ShortText1;
        erg.shortText2 = ar?.ShortText2;
      }

      // The measure type is set only for types derived from symbol; other simulation objects skip
      // the lookup.
      if (erg is symbol s)
      {
        s.measureType = GetMeasureType(bauteil.BauteilSymbolId);
      }

      return erg;
    }

    /// <summary>
    /// Pipe separators are left out here because GetArmaturenMitKennlinie exports them as curve
    /// fittings, so each separator appears only once per section.
    /// </summary>
    private IEnumerable<apparat> GetApparate(Teilstrecke ausgelegteTeilstrecke)
    {
      List<apparat> erg = new List<apparat>();

      // The filter runs over Bauteile, while the fitting methods below read Einbauteile.
      var apparate = ausgelegteTeilstrecke
        .Bauteile
        .OfType<Apparat>()
        .Where(a => (a is not RohrTrenner));

      erg.AddRange(apparate.Select(
      sv =>
      {
        var apparat = sv.HauptBauteil;
        double vg, pg;
        // A fixed Kv value is exported as a flow at 1000 hPa, which is 1 bar, matching the Kv
        // definition. A Kv of 4 m³/h gives vg 4 and pg 1000.
        if (sv.Merkmale.FestgelegterKvWert.HasValue)
        {
          vg = sv.Merkmale.FestgelegterKvWert.Value.InM3ProH;
          pg = 1000;
        }
        else
        {
          // Without a fixed Kv, the pair comes from the water meter's nominal data or from the 1
          // m³/h reference point.
          BerechneVgPg(sv, out vg, out pg);
        }

        // The symbol takes its ids from the main component, but its article link comes from the
        // apparatus's own product.
        var apa = CreateSymbol<apparat>(sv.Produkt?.DatanormLink, apparat);
        apa.vg = vg;
        apa.pg = pg;
        apa.fixdpg = false;

        return apa;
      }));

      // Chillers are added as apparatus only on cold-water circulation sections. They must also
      // feed the section through their start connection.
      if (ausgelegteTeilstrecke.Medium == Medium.KaltwasserZirkulation)
      {
        // The exact type check leaves out classes derived from KaltwasserKühler. A missing input
        // or part makes the whole test false.
        if (ausgelegteTeilstrecke.EingangVonBauteilAnStartNode?.Bauteil?.GetType() == typeof(KaltwasserKühler) &&
            ausgelegteTeilstrecke.EingangVonBauteilAnStartNode?.Anschlusstyp == Anschlusstyp.StartAnschluss)
        {
          erg.AddRange(ausgelegteTeilstrecke
            .Bauteile
            .OfType<KaltwasserKühler>()
            .Select(km =>
            {
              var symbol = CreateSymbol<apparat>(km.Produkt?.DatanormLink, km);
              var kvZirk = km.Merkmale.KvWertZirkulation;
              // The circulation Kv comes first, then the general Kv, then 0. The chosen value is
              // exported at 1000 hPa, as for a fixed Kv.
              symbol.vg = kvZirk?.InM3ProH ?? km.KvWert?.InM3ProH ?? 0;
              symbol.pg = 1000;
              symbol.fixdpg = false;
              return symbol;
            }));
        }
      }

      return erg.ToArray();
    }

    /// <summary>
    /// Collects four groups of parts whose pressure loss is given as a curve: valves, thermo
    /// stations, pipe separators and thermo boxes. Each curve point is converted to l/h for X and
    /// hPa for Y. Parts without a curve are skipped, so the casts in the Select steps cannot fail.
    /// </summary>
    private IEnumerable<armature> GetArmaturenMitKennlinie(Teilstrecke ausgelegteTeilstrecke)
    {
      // ventile mit Kennlinie aus dem Bauteil
      var ventile = ausgelegteTeilstrecke.Einbauteile
         .OfType<IBauteilMitNennweitenAbhängigerDruckverlustBerechnungUndKennlinie>()
         .Where(v => v.Kennlinie != null).Select(ventil =>
          {
            var sim = CreateSymbol<armature>(ventil.Produkt?.DatanormLink, ventil);
            sim.characteristicCurve = ventil.Kennlinie.WertePaare.Select(wp => new dataPoint { X = wp.X.InLtrProH, Y = wp.Y.InHPa }).ToArray();
            return sim;
          });

      // apparate mit Kennlinie aus dem Ventil, das im Apparat eingebaut ist
      var apparate = ausgelegteTeilstrecke.Einbauteile
        .OfType<ApparatBasis>()
        .Where(bauteil => bauteil.HauptBauteil is ThermoStation)
        .Where(t => (t.DruckverlustBerechnung as INennweitenUnabhängigerKennlinienDruckverlust)?.Kennlinie != null)
        .Select(apparat =>
        {
          var sim = CreateSymbol<armature>(apparat.HauptBauteil.Produkt?.DatanormLink, apparat);

          // The Where clause above ensures the cast succeeds and the curve is not null.
          sim.characteristicCurve = ((INennweitenUnabhängigerKennlinienDruckverlust)apparat.DruckverlustBerechnung).Kennlinie.WertePaare.Select(wp => new dataPoint { X = wp.X.InLtrProH, Y = wp.Y.InHPa }).ToArray();

          return sim;
        });

      // These are the pipe separators that GetApparate leaves out. Only those whose pressure-loss
      // calculation carries a valve curve are exported.
      var rohrTrenner = ausgelegteTeilstrecke.Einbauteile
         .OfType<ApparatBasis>()
         .Where(einbauteil => einbauteil is RohrTrenner)
         .Where(t => (t.DruckverlustBerechnung as IVentilMitKennlinie)?.Kennlinie != null)
         .Select(apparat =>
         {
           var sim = CreateSymbol<armature>(apparat.Produkt?.DatanormLink, apparat);

           sim.characteristicCurve = ((IVentilMitKennlinie)apparat.DruckverlustBerechnung).Kennlinie.WertePaare.Select(wp => new dataPoint { X = wp.X.InLtrProH, Y = wp.Y.InHPa }).ToArray();

           return sim;
         });

      // Stays empty unless the section carries warm-water circulation.
      IEnumerable<armature> thermoBoxClient = Enumerable.Empty<armature>();
      if (ausgelegteTeilstrecke.Medium == Medium.PWH_C)
      {
        // Thermo boxes on warm-water circulation sections are exported with their secondary
        // pressure-loss curve.
        thermoBoxClient = ausgelegteTeilstrecke.Bauteile.OfType<ThermoBox>()
          .Where(km => km.Produkt?.DruckverlustSekundär?.Kennlinie != null)
          .Select(km =>
          {
            var symbol = CreateSymbol<armature>(km.Produkt?.DatanormLink, km);
            symbol.characteristicCurve = km.Produkt.DruckverlustSekundär.Kennlinie.WertePaare.Select(wp => new dataPoint { X = wp.X.InLtrProH, Y = wp.Y.InHPa }).ToArray();
            return symbol;
          });
      }

      // The four groups come back in a fixed order: valves, thermo stations, pipe separators,
      // thermo boxes.
      return ventile.Concat(apparate).Concat(rohrTrenner).Concat(thermoBoxClient).ToArray();
    }

    /// <summary>
    /// Lazily yields one boiler per circulation system of the stage. Each boiler has its own
    /// section list, collected from that system's circuits and from any ring lines they feed.
    /// </summary>
    private IEnumerable<boiler> GetCirculationModel(IDruckstufe druckstufe, TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen)
    {
      foreach (var twza in druckstufe.ZirkulationsAnlagen)
      {
        // Sections are keyed by name. The first occurrence wins, and a section shared by several
        // circuits is exported only once. Sections that are not circulating never enter the set.
        var zirkulierendeTeilstrecken = new Dictionary<string, Teilstrecke>();
        foreach (var fluidTeilstrecke in twza.ZirkulationsKreise.SelectMany(zk => zk.Teilstrecken))
        {
          if (!zirkulierendeTeilstrecken.ContainsKey(fluidTeilstrecke.Name) &&
              fluidTeilstrecke.IstZirkulierend)
          {
            zirkulierendeTeilstrecken.Add(fluidTeilstrecke.Name, fluidTeilstrecke);
          }
        }

        // A ring line joins only when its pass-through section is already in the set. Its other
        // circulating sections are then added, again with no duplicates.
        foreach (var ringleitung in druckstufe.Ringleitungen)
        {
          if (zirkulierendeTeilstrecken.ContainsKey(ringleitung.DurchgangsTeilstrecke.Name))
          {
            foreach (var teilstrecke in ringleitung.Teilstrecken)
            {
              if (!zirkulierendeTeilstrecken.ContainsKey(teilstrecke.Name) &&
                  teilstrecke.IstZirkulierend)
              {
                zirkulierendeTeilstrecken.Add(teilstrecke.Name, teilstrecke);
              }
            }
          }
        }

        // Only the hot-water circulation case uses the PWH options; every other case falls back to
        // the PWC options.
        var zirkulationsDimensionierungsOptionen = twza.ZirkulationsBetriebsFall == BetriebsFall.PwhZirkulation
          ? imTrinkwasserDimensionierungsOptionen.PwhImZirkulationsDimensionierungsOptionen
          : imTrinkwasserDimensionierungsOptionen.PwcImZirkulationsDimensionierungsOptionen;

        // The boiler's article comes from the generator's chosen article, while its ids come from
        // the generator's main component.
        var boiler = CreateSymbol<boiler>(twza.ThermischerErzeuger.AusgelegterArtikel, twza.ThermischerErzeuger.HauptBauteil);

        // The generator's own flow temperature wins, and the option default is used only when it
        // is missing. The same value also sets curr_tww.
        boiler.tww = (twza.ThermischerErzeuger.Merkmale.VorlaufTemperatur ?? zirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur).InGradC;
        boiler.id = twza.ThermischerErzeuger.BauteilId;
        boiler.curr_tww = (twza.ThermischerErzeuger.Merkmale.VorlaufTemperatur ?? zirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur).InGradC;
        boiler.sectionlist = GetTeilstrecken(zirkulierendeTeilstrecken.Values, druckstufe.Ringleitungen, true).ToArray();
        // For example, with no spread on the generator and an option maximum of 5 K, maxtempdiff
        // becomes 5.
        boiler.maxtempdiff = (twza.ThermischerErzeuger.Merkmale.TemperaturSpreizung ?? zirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung).InKelvin;
        // Chillers are marked by a negative spread. This also keeps them out of the disinfection
        // copies.
        if (twza.ThermischerErzeuger is KaltwasserKühler)
        {
          boiler.maxtempdiff = -boiler.maxtempdiff;
          // Without a cold-generator id, the power is unlimited at double.MaxValue. Otherwise it
          // is the maximum generator output in kW given by the validation rule.
          boiler.power = !string.IsNullOrEmpty(
                           ((KaltwasserKühler)twza.ThermischerErzeuger).Merkmale.EffectiveKaelteErzeugerId)
                           ? KälteErzeugerValidierungsRegel.GetMaximaleErzeugerLeistungInkW(((KaltwasserKühler)twza.ThermischerErzeuger).Merkmale.EffectiveKaelteErzeugerId)
                           : double.MaxValue;
        }
        // Must run after sectionlist has been assigned, because it writes into those section
        // records.
        VerknüpfeInlinerTeilstrecken(twza, boiler);

        // One flow path per circulation circuit, named after the running number of its return flow
        // path. Circuits sharing a number would share an id.
        var flowpaths = new List<flowpath>();
        foreach (var zirkulationsKreis in twza.ZirkulationsKreise)
        {
          var laufendeNummer = zirkulationsKreis.RücklaufFließweg.LaufendeNummer;
          var id = laufendeNummer.ToString();
          flowpaths.Add(GetFliessweg(zirkulationsKreis.Teilstrecken, id));
        }

        boiler.flowpathlist = flowpaths.ToArray();

        yield return boiler;
      }
    }
    /// <summary>
    /// Within each circuit, every outer inliner pipe gets the names of that circuit's inner pipes,
    /// joined with ';'. Every inner pipe gets the names of the outer pipes in the same way. For
    /// example, outer pipe A and inner pipes B and C give A the value "B;C", and B and C each the
    /// value "A".
    /// </summary>
    private void VerknüpfeInlinerTeilstrecken(ITrinkwasserZirkulationsAnlage zirkulationsAnlage, boiler twe)
    {
      foreach (var twzk in zirkulationsAnlage.ZirkulationsKreise)
      {
        // Only the two inliner types take part; every other section of the circuit is ignored.
        var inlinerTeilstrecken = twzk.Teilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr ||
                                                                ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr)
                                                  .ToArray();

        var inlinerListeWarm = new List<string>();
        var inlinerListeCold = new List<string>();
        foreach (var ausgelegteTeilstrecke in inlinerTeilstrecken)
        {
          if (ausgelegteTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr)
          {
            inlinerListeWarm.Add(ausgelegteTeilstrecke.Name);
          }

          if (ausgelegteTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr)
          {
            inlinerListeCold.Add(ausgelegteTeilstrecke.Name);
          }
        }
        // The second pass is needed because each pipe's value depends on the complete list of the
        // opposite type.
        foreach (var ausgelegteTeilstrecke in inlinerTeilstrecken)
        {
          if (ausgelegteTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr)
          {
            // Single requires exactly one section with this name in the boiler's list. This holds
            // only if the inliner section was collected as circulating, and Single throws
            // otherwise.
            twe.sectionlist.Single(s => s.id == ausgelegteTeilstrecke.Name).inliner = string.Join(";", inlinerListeCold);
          }

          if (ausgelegteTeilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr)
          {
            twe.sectionlist.Single(s => s.id == ausgelegteTeilstrecke.Name).inliner = string.Join(";", inlinerListeWarm);
          }
        }
      }
    }
    /// <summary>
    /// The flow path lists section names only, in the circuit's order. The full section data lives
    /// in the boiler's sectionlist.
    /// </summary>
    private flowpath GetFliessweg(IEnumerable<Teilstrecke> ausgelegteTeilstrecken, string id, double geodätischeHöhe = 0)
    {
      // Materialises the sequence once, so Any and Select below do not enumerate the source twice.
      var teilstrecken = ausgelegteTeilstrecken as Teilstrecke[] ?? ausgelegteTeilstrecken.ToArray();
      // vssoll is always 10. The path counts as a bypass if any one of its sections has the bypass
      // flag in its design case.
      return new flowpath
      {
        id = id,
        geodh = geodätischeHöhe,
        vssoll = 10,
        bypass = teilstrecken.Any(ts => ts.AuslegungsFall.GetTrinkwasserDaten().IstBypass),
        sectionlist = teilstrecken.Select(ausgelegteTeilstrecke => new sectionReferenceListSection
        {
          id = ausgelegteTeilstrecke.Name
        }).ToArray()
      };
    }

    /// <summary>
    /// Temperature points are listed first, then volume-flow points. GetMeasureType never returns
    /// both for one part, so no part appears twice.
    /// </summary>
    private measurePoint[] GetMeasurePoints(Teilstrecke ausgelegteTeilstrecke)
    {
      var measurePoints = new List<measurePoint>();
      // Unlike the other helpers, this passes the part itself to CreateSymbol, so the point takes
      // that part's own id.
      measurePoints.AddRange(
        ausgelegteTeilstrecke.Bauteile
        .OfType<RohrnetzBauteil>()
        .Where(m => GetMeasureType(m.BauteilSymbolId) == measureType.temperature)
        .Select(mp => CreateSymbol<temperatureMeasurePoint>(mp.Produkt?.DatanormLink, mp)));

      measurePoints.AddRange(
        ausgelegteTeilstrecke.Bauteile
        .OfType<RohrnetzBauteil>()
        .Where(m => GetMeasureType(m.BauteilSymbolId) == measureType.volumeflow)
        .Select(mp => CreateSymbol<volumeFlowMeasurePoint>(mp.Produkt?.DatanormLink, mp)));
      return measurePoints.ToArray();
    }

    /// <summary>
    /// The temperature flag is checked first, so a symbol flagged for both temperature and
    /// volume-flow measurement is treated as a temperature point only. A part without a library
    /// symbol (a drawn pipe) measures nothing.
    /// </summary>
    private measureType GetMeasureType(string componentId)
    {
      // An empty id skips the component repository lookup.
      if (string.IsNullOrEmpty(componentId))
      {
        return measureType.none;
      }
      // The component is looked up again for the volume-flow test. A component missing from the
      // repository falls through to none.
      if (ComponentRepository.DefaultInstance.TryGetComponent(new ComponentId(componentId))?.Symbol.Flags.Contains("temperaturemeasurement") == true)
      {
        return measureType.temperature;
      }

      if (ComponentRepository.DefaultInstance.TryGetComponent(new ComponentId(componentId))?.Symbol.Flags.Contains("volumeflowmeasurement") == true)
      {
        return measureType.volumeflow;
      }

      return measureType.none;
    }

    /// <summary>
    /// Maps the medium to the layer name written on each section.
    /// </summary>
    private string GetMedium(Medium medium)
    {
      switch (medium)
      {
        case Medium.Unspecified:
          return string.Empty;
        case Medium.PWC:
          return "TWK";
        case Medium.PWH:
          return "TWW";
        case Medium.PWH_C:
          return "TWZ";
        // Firefighting water (Löschwasser) shares the cold-water layer "TWK", while
        // FireFightingWater gets its own layer "HYDR".
        case Medium.Löschwasser:
          return "TWK";
        case Medium.KaltwasserZirkulation:
          return "TWC";
        case Medium.NPW:
          return "NPW";
        case Medium.FireFightingWater:
          return "HYDR";
      }
      // Reached only for a value outside the listed cases.
      throw new ArgumentOutOfRangeException(nameof(medium), medium, null);
    }

    /// <summary>
    /// Only pumps with a product are exported, and the values come from that product's set
    /// operating point.
    /// </summary>
    private IEnumerable<pump> GetPumpe(Teilstrecke ausgelegteTeilstrecke)
    {
      var pumpen = ausgelegteTeilstrecke.Einbauteile.OfType<Pumpe>();
      foreach (var pumpe in pumpen.Where(p => p.Produkt != null))
      {
        var p = CreateSymbol<pump>(pumpe.Produkt?.DatanormLink, pumpe.HauptBauteil);
        // The head in cm is converted to a pressure and exported in hPa. The flow is in l/h.
        p.p = DruckVerlust.FromHeight(Länge.FromCm(pumpe.Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.FörderHöheInCm)).InHPa;
        p.v = pumpe.Merkmale.EingestelltesPumpenProdukt.TargetOperationPoint.VolumenstromInLiterProH;
        p.curr_levelid = pumpe.Merkmale.EingestelltesPumpenProdukt.PumpLevelId;
        p.curr_deltap = pumpe.Merkmale.EingestelltesPumpenProdukt.DeltaP;
        p.curr_mode = (int)pumpe.Merkmale.EingestelltesPumpenProdukt.PumpOperationMode;
        yield return p;
      }
    }

    /// <summary>
    /// Every static regulating valve is exported, with or without a product. Its Kv value must be
    /// set, because Value throws otherwise.
    /// </summary>
    private IEnumerable<valve> GetStatischesVentile(Teilstrecke ausgelegteTeilstrecke)
    {
      var ventile = ausgelegteTeilstrecke.Bauteile.OfType<StatischesRegulierVentil>();
      foreach (var statischesRegulierVentil in ventile)
      {
        var kvWert = statischesRegulierVentil.Merkmale.KvWert;
        valve v = CreateSymbol<valve>(statischesRegulierVentil.Produkt?.DatanormLink, statischesRegulierVentil);
        v.kv = kvWert.Value.InM3ProH;
        v.active = true;
        // The setting is always exported as 3, whatever the valve's own setting is.
        v.adjustment = 3;
        // The product's noise limit is cut to a whole number of hPa, so 250.7 becomes 250. Without
        // a product or limit it is 0.
        v.pmax = (int)(statischesRegulierVentil.Produkt?.MaximalerDifferenzDruckGeräuschgrenze?.InHPa ?? 0);
        yield return v;
      }
    }

    /// <summary>
    /// For a section that is the pass-through of a ring line, each flow splitter on it lists every
    /// other section of that ring.
    /// </summary>
    private IEnumerable<flowsplitter> GetStrömungsteiler(Teilstrecke ausgelegteTeilstrecke,
      IEnumerable<Ringleitung> ringleitungen)
    {
      var ringleitungsArray = ringleitungen as Ringleitung[] ?? ringleitungen.ToArray();

      var strömungsteiler = ausgelegteTeilstrecke.Bauteile.OfType<Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler.Strömungsteiler>().ToArray();
      // The ring lookup does not depend on the splitter, so every splitter on the section gets the
      // same list. SingleOrDefault throws if two ring lines share this pass-through section.
      foreach (var st in strömungsteiler)
      {
        // suche entsprechende Ringleitung zur Hauptleitung
        var ringleitung = ringleitungsArray.SingleOrDefault(rl => rl.DurchgangsTeilstrecke == ausgelegteTeilstrecke);
        if (ringleitung != null)
        {
          var datanormLink = st.HauptBauteil.Produkt?.DatanormLink;
          // Except compares by the Teilstrecke objects themselves, so only this section is removed
          // from the list.
          var restTeilstrecken = ringleitung.AlleTeilstrecken.Except(new[] { ausgelegteTeilstrecke });
          var sim = CreateSymbol<flowsplitter>(datanormLink, st);
          sim.sectionlist = restTeilstrecken.Select(rt => new sectionReferenceListSection
          {
            id = rt.Name
          }).ToArray();

          yield return sim;
        }
      }
    }

    /// <summary>
    /// In circulation mode, zeta comes from the operating case of the section's own medium;
    /// otherwise it comes from the design case. Both require a value, because Value throws on a
    /// missing zeta.
    /// </summary>
    private section GetTeilstrecke(Teilstrecke ausgelegteTeilstrecke, bool zirkulation)
    {
      var t = new section()
      {
        id = ausgelegteTeilstrecke.Name,
        layer = GetMedium(ausgelegteTeilstrecke.Medium),
        length = ausgelegteTeilstrecke.Länge.InMeter,
        da = ausgelegteTeilstrecke.Rohr.Aussendurchmesser.InMilliMeter,
        s = ausgelegteTeilstrecke.Rohr.Wandstärke.InMilliMeter,
        dn = ausgelegteTeilstrecke.Rohr.Nennweite,
        zeta = zirkulation ? ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFallsForMedium(ausgelegteTeilstrecke.Medium).GetTrinkwasserDaten().GetZetaWert().Value : ausgelegteTeilstrecke.AuslegungsFall.GetTrinkwasserDaten().GetZetaWert().Value
      };

      // A missing insulation, thickness or conductivity gives 0.
      t.insulationwidth = (ausgelegteTeilstrecke.Dämmung?.DämmschichtDicke?.InMilliMeter ?? 0);
      t.lambdainsulation = ausgelegteTeilstrecke.Dämmung?.Wärmeleitfähigkeit?.InWattProMeterKelvin ?? 0;
      t.lambda = ausgelegteTeilstrecke.Rohr.MittlereWärmeleitfähigkeitRohr.InWattProMeterKelvin;
      t.k = ausgelegteTeilstrecke.Rohr.Rohrrauhigkeit.InMilliMeter;
      // The ambient temperature must be set, because Value throws otherwise.
      t.tu = ausgelegteTeilstrecke.UmgebungsTemperatur.Value.InGradC;
      return t;
    }

    /// <summary>
    /// Lazily builds one section record per input section, in input order. Thermal and electronic
    /// valves are filled only in circulation mode; otherwise those arrays stay unset.
    /// </summary>
    private IEnumerable<section> GetTeilstrecken(
      IEnumerable<Teilstrecke> ausgelegteTeilstrecken,
      IEnumerable<Ringleitung> ringleitungen,
      bool zirkulation, IReadOnlyDictionary<IEinzelVerbraucher, IPwcPwhEntnahmeFließweg> pwcPhwEntnahmeFließwege = null)
    {
      // Materialised once here, because GetStrömungsteiler is called again for every section.
      var ringleitungsArray = ringleitungen as Ringleitung[] ?? ringleitungen.ToArray();
      foreach (var ausgelegteTeilstrecke in ausgelegteTeilstrecken)
      {
        var t = GetTeilstrecke(ausgelegteTeilstrecke, zirkulation);

        t.pump = GetPumpe(ausgelegteTeilstrecke).ToArray();
        t.valve = GetStatischesVentile(ausgelegteTeilstrecke).ToArray();
        if (zirkulation)
        {
          t.thermvalve = GetThermischeVentile(ausgelegteTeilstrecke).ToArray();
          t.electronicvalve = GetElektronischeVentile(ausgelegteTeilstrecke).ToArray();
        }

        t.apparat = GetApparate(ausgelegteTeilstrecke).ToArray();
        t.armature = GetArmaturenMitKennlinie(ausgelegteTeilstrecke).ToArray();
        // Passing the array keeps GetStrömungsteiler from copying the ring lines again for each
        // section.
        t.forceflowbranch = GetStrömungsteiler(ausgelegteTeilstrecke, ringleitungsArray).ToArray();
        t.layer = GetMedium(ausgelegteTeilstrecke.Medium);
        t.measurePoint = GetMeasurePoints(ausgelegteTeilstrecke);
        yield return t;
      }
    }

    /// <summary>
    /// Motor-driven valves are left out here and go to GetElektronischeVentile, so each automatic
    /// valve appears in exactly one of the two lists.
    /// </summary>
    private IEnumerable<thermvalve> GetThermischeVentile(Teilstrecke ausgelegteTeilstrecke)
    {
      var ventile = ausgelegteTeilstrecke.Bauteile.OfType<AutomatischesRegulierVentil>().Where(v => v is not AutomatischesRegulierVentilMitAntrieb);
      foreach (var automatischesRegulierVentil in ventile)
      {
        // Cold-water circulation reads the valve temperature from its circulation case, and warm-water
        // circulation from its own.
        var fallTW = ausgelegteTeilstrecke.Medium == Medium.KaltwasserZirkulation
          ? BetriebsFall.PwcZirkulation
          : BetriebsFall.PwhZirkulation;

        var kvWert = automatischesRegulierVentil.Merkmale.KvWert;
        var temperatur = ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(fallTW).GetTrinkwasserDaten().AusgangsTemperatur;
        var v = CreateSymbol<thermvalve>(automatischesRegulierVentil.Produkt?.DatanormLink, automatischesRegulierVentil);
        v.kv = kvWert.Value.InM3ProH;
        v.active = true;
        // The default setting comes from the product's design range. Without a product it is 0.
        v.adjustment = automatischesRegulierVentil.Produkt?.AuslegungsBereich.DefaultAdjustment ?? 0;
        v.temp = temperatur.Value.InGradC;
        // Both symbol ids are riser (strand) valves; every other automatic valve counts as a floor valve.
        v.type = automatischesRegulierVentil.BauteilSymbolId is "STRANGREGAUTOVENTIL" or "STRANGREGAUTOVENTIL_ANTRIEB" ? thermvalveType.strandValve : thermvalveType.floorValve;
        // Cut to a whole number of hPa, as for static valves.
        v.pmax = (int)(automatischesRegulierVentil.Produkt?.MaximalerDifferenzDruckGeräuschgrenze?.InHPa ?? 0);
        yield return v;
      }
    }

    /// <summary>
    /// Uses the same rules as GetThermischeVentile for case, Kv, temperature, setting, type and
    /// noise limit, but only for motor-driven valves.
    /// </summary>
    private IEnumerable<electronicvalve> GetElektronischeVentile(Teilstrecke ausgelegteTeilstrecke)
    {
      var ventile = ausgelegteTeilstrecke.Bauteile.OfType<AutomatischesRegulierVentilMitAntrieb>();
      foreach (var automatischesRegulierVentil in ventile)
      {
        // The valve's output temperature is read from the cold-water circulation case on
        // cold-water circulation sections, and from the warm-water circulation case on all others.
        // Both the Kv value and the temperature must be set.
        var fallTW = ausgelegteTeilstrecke.Medium == Medium.KaltwasserZirkulation
          ? BetriebsFall.PwcZirkulation
          : BetriebsFall.PwhZirkulation;

        var kvWert = automatischesRegulierVentil.Merkmale.KvWert;
        var temperatur = ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(fallTW).GetTrinkwasserDaten().AusgangsTemperatur;
        var v = CreateSymbol<electronicvalve>(automatischesRegulierVentil.Produkt?.DatanormLink, automatischesRegulierVentil);
        v.kv = kvWert.Value.InM3ProH;
        v.active = true;
        v.adjustment = automatischesRegulierVentil.Produkt?.AuslegungsBereich.DefaultAdjustment ?? 0;
        v.temp = temperatur.Value.InGradC;
        v.type = automatischesRegulierVentil.BauteilSymbolId is "STRANGREGAUTOVENTIL" or "STRANGREGAUTOVENTIL_ANTRIEB" ? thermvalveType.strandValve : thermvalveType.floorValve;
        v.pmax = (int)(automatischesRegulierVentil.Produkt?.MaximalerDifferenzDruckGeräuschgrenze?.InHPa ?? 0);
        yield return v;
      }
    }
  }
}
