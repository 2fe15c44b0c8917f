/*
 * Assigns ventilation section types in a drainage network from the shape of the network. The
 * public entry takes the flow paths and walks downstream from each first section that carries a
 * LüftungsStartBauteil. Each air section is typed only after its outgoing sections, first by node
 * checks and then by a pairwise table of the outgoing types, and the result goes into
 * TeilstreckenTypAusZeichnung. Two later passes relabel Umgehungslüftung chains that leave and
 * rejoin the same Fallleitung as Umlüftung, and trace DirekteNebenlüftung sections ending on
 * collector pipes upstream to relabel them as Hauptlüftung or Sammelhauptlüftung. Most problems go
 * into the injected message collection, though a loop in an air chain and a few lookups on chains
 * of unexpected shape throw. At the end, sections still lacking a type are reported in one error.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Common.Domaintypes.Hydraulik;

  using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
  using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
  using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
  using Talrovel.Core.Hydraulic.Abwasser.Model;
  using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
  using Talrovel.Core.Hydraulic.Extensions;
  using Talrovel.Core.Hydraulic.Services.Exceptions;
  using Talrovel.Core.Hydraulic.Teilstrecken;
  using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;

  using Talrovel.Common.UiServices.Messages;

  using Talrovel.Messages.Contracts;
  using Talrovel.Messages.Services;

  /// <summary>
  /// Holds no per-call state besides the fixed table and the message sink, but every call changes
  /// the Merkmale of the sections it is given.
  /// </summary>
  public class LüftungsTeilstreckenTypErmittlungsRegel
  {
    /// <summary>
    /// Receives every error and warning. Most detection steps report here and return null or false
    /// rather than throw, so callers must inspect this collection to learn that a type could not be
    /// set.
    /// </summary>
    private readonly IMessageCollection _messageCollection;

    /// <summary>
    /// Maps the pair of types found on two outgoing air sections to the type of the section they
    /// leave from. The outer Item1 is one outgoing type, and its inner row gives, for each second
    /// type, the result, or null when the pair is not allowed. Every row lists the same seven types
    /// once and the table is symmetric, so pair order does not change the result. For example,
    /// Hauptlüftung with DirekteNebenlüftung yields Hauptlüftung, two Hauptlüftung yield
    /// Sammelhauptlüftung, and two Belüftungsventil yield null.
    /// </summary>
    private readonly Tuple<TeilstreckenTyp, Tuple<TeilstreckenTyp, TeilstreckenTyp?>[]>[] _lüftungskombinationen =
      new[]
      {
        Tuple.Create(
          (TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung,
          new[]
          {
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Sammelhauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Sammelhauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Hauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Hauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil, (TeilstreckenTyp?)null)
          }),
        Tuple.Create(
          (TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung,
          new[]
          {
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Sammelhauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Sammelhauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil, (TeilstreckenTyp?)null)
          }),
        Tuple.Create(
          (TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung,
          new[]
          {
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Hauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.DirekteNebenlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil, (TeilstreckenTyp?)null)
          }),
        Tuple.Create(
          (TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung,
          new[]
          {
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Hauptlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil, (TeilstreckenTyp?)null)
          }),
        Tuple.Create(
          (TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung,
          new[]
          {
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Umlüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil, (TeilstreckenTyp?)null)
          }),
        Tuple.Create(
          (TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung,
          new[]
          {
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung, (TeilstreckenTyp?)TeilstreckenTyp.Abwasser.Umgehungslüftung),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil, (TeilstreckenTyp?)null)
          }),
        Tuple.Create(
          (TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil,
          new[]
          {
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Hauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Sammelhauptlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.DirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.IndirekteNebenlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umlüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Umgehungslüftung, (TeilstreckenTyp?)null),
            Tuple.Create((TeilstreckenTyp)TeilstreckenTyp.Abwasser.Belüftungsventil, (TeilstreckenTyp?)null)
          }),
      };

    public LüftungsTeilstreckenTypErmittlungsRegel(IMessageCollection messageCollection)
    {
      _messageCollection = messageCollection;
    }

    /// <summary>
    /// Runs the passes in this order. The later passes select sections by types such as
    /// Umgehungslüftung and DirekteNebenlüftung, which are among those the first pass writes.
    /// </summary>
    public void ErkenneLüftungsTeilstreckenTypen(IEnumerable<IAbwasserFließweg> abwasserFließwege)
    {
      // Materializes the input once, because it is enumerated by every pass below and again for
      // the final check.
      var abwasserFließwegeArray = abwasserFließwege as IAbwasserFließweg[] ?? abwasserFließwege.ToArray();
      // Only the first section of each flow path is a candidate start. Distinct drops sections
      // shared by several paths so that each is offered once.
      var lüftungsTeilstrecken =
        abwasserFließwegeArray.Select(fw => fw.Teilstrecken.First()).Distinct();

      ErkenneLüftungsTeilstreckenTypen(lüftungsTeilstrecken);
      ErkenneUmlüftungen(abwasserFließwegeArray);
      ErkenneHauptlüftungenAnSammelleitungenAusDirektenNebenlüftungen(abwasserFließwegeArray);

      // Checks every section of every path, sewage as well as air, so an unresolved sewage section
      // is reported here too. All of them go into a single error.
      var unbekannteTeilstreckenArt =
        abwasserFließwegeArray.SelectMany(fl => fl.Teilstrecken).Distinct().Where(ts => !ts.Merkmale.TeilstreckenTyp.HasValue)
          .ToArray();
      if (unbekannteTeilstreckenArt.Any())
      {
        _messageCollection.Add(
          new InvalidTeilstreckenException(
            unbekannteTeilstreckenArt,
            DitaTextFactory.AW_TeilstreckentypNichtBestimmbar()),
          MessageLevel.Error);
      }
    }

    /// <summary>
    /// Starts a depth-first walk from each candidate carrying a LüftungsStartBauteil. The visited
    /// set is shared across all starts, so a section reachable from two vents is typed once, by
    /// whichever start reaches it first.
    /// </summary>
    internal void ErkenneLüftungsTeilstreckenTypen(IEnumerable<Teilstrecke> lüftungsTeilstrecken)
    {
      var bereitsBesuchteTeilstrecken = new HashSet<Teilstrecke>();

      var startbauteilTeilstrecken = lüftungsTeilstrecken
        .Where(ts => ts.Bauteile.OfType<LüftungsStartBauteil>().Any());

      foreach (var ts in startbauteilTeilstrecken)
      {
        ErkenneTeilstreckenTyp(ts, bereitsBesuchteTeilstrecken);
      }
    }

    /// <summary>
    /// Post-order walk: the outgoing sections are processed before this one, so their detection has
    /// already run when TryErkenneTeilstreckenTyp reads their types. The section is marked visited
    /// before its children are walked, which also ends the recursion when the graph loops back.
    /// </summary>
    private void ErkenneTeilstreckenTyp(
      Teilstrecke teilstrecke,
      ISet<Teilstrecke> bereitsBesuchteTeilstrecken)
    {
      if (bereitsBesuchteTeilstrecken.Contains(teilstrecke))
      {
        return;
      }

      bereitsBesuchteTeilstrecken.Add(teilstrecke);

      foreach (var abgehendeTeilstrecke in teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray())
      {
        ErkenneTeilstreckenTyp(abgehendeTeilstrecke, bereitsBesuchteTeilstrecken);
      }

      // Sewage sections are walked through but never typed here. Only air sections receive
      // TeilstreckenTypAusZeichnung.
      if (teilstrecke.Medium == Medium.Luft)
      {
        teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TryErkenneTeilstreckenTyp(teilstrecke);
      }
    }

    /// <summary>
    /// Tries the special cases in a fixed order and falls back to the pairwise table, and the first
    /// case that matches wins. For example, a section that qualifies both as Umgehungslüftung and
    /// as Hauptlüftung becomes Umgehungslüftung.
    /// </summary>
    private TeilstreckenTyp? TryErkenneTeilstreckenTyp(Teilstrecke teilstrecke)
    {
      TeilstreckenTyp[] abgehendeTeilstreckenTypen;
      // If any outgoing section is still untyped, this returns null without a message. Such a
      // section then appears only in the final missing-type error.
      if (!TryGetAbgehendeTeilstreckenTypen(teilstrecke, out abgehendeTeilstreckenTypen))
      {
        return null;
      }

      // An air section with no outgoing section at all leads nowhere, which is reported as an
      // error.
      if (!abgehendeTeilstreckenTypen.Any())
      {
        _messageCollection.Add(
          new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.NichtAngeschlosseneLtTeilstrecke()),
          MessageLevel.Error);
        return null;
      }

      // A fresh visited set is used for each call, only by the upstream walk in
      // IsUmgehungslüftung. A repeat in that walk throws out of the whole detection.
      var besuchteTeilstrecken = new HashSet<Teilstrecke>();

      if (IsUmgehungslüftung(teilstrecke, besuchteTeilstrecken))
      {
        return TeilstreckenTyp.Abwasser.Umgehungslüftung;
      }

      if (IsBelüftungsVentil(teilstrecke))
      {
        return TeilstreckenTyp.Abwasser.Belüftungsventil;
      }

      if (IsHauptlüftung(teilstrecke, abgehendeTeilstreckenTypen))
      {
        // The type stays Hauptlüftung; the valve start component only adds a warning.
        if (teilstrecke.Bauteile.OfType<LüftungsStartBauteil>().Any(sb => sb is BelüftungsVentil))
        {
          _messageCollection.Add(
            new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.LueftungsVentilInHauptLueftung()),
            MessageLevel.Warning);
        }

        return TeilstreckenTyp.Abwasser.Hauptlüftung;
      }

      if (IsDirekteNebenlüftung(teilstrecke))
      {
        return TeilstreckenTyp.Abwasser.DirekteNebenlüftung;
      }

      if (IsIndirekteNebenlüftung(teilstrecke))
      {
        return TeilstreckenTyp.Abwasser.IndirekteNebenlüftung;
      }

      // The table result is returned even when it is null. Such a null has already been reported
      // by that method, except when an outgoing type is Einzelanschlussleitung.
      var teilstreckenTypBeiAbgehendenLüftungsteilstrecken =
        TryGetTeilstreckenTypBeiAbgehendenLüftungsteilstrecken(teilstrecke, abgehendeTeilstreckenTypen);
      if (teilstreckenTypBeiAbgehendenLüftungsteilstrecken == TeilstreckenTyp.Abwasser.Sammelhauptlüftung
          || teilstreckenTypBeiAbgehendenLüftungsteilstrecken == TeilstreckenTyp.Abwasser.Hauptlüftung)
      {
        // Gives the same valve warning as for a directly detected Hauptlüftung, here when the
        // table yields a main or collective main vent.
        if (teilstrecke.Bauteile.OfType<LüftungsStartBauteil>().Any(sb => sb is BelüftungsVentil))
        {
          _messageCollection.Add(
            new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.LueftungsVentilInHauptLueftung()),
            MessageLevel.Warning);
        }
      }

      return teilstreckenTypBeiAbgehendenLüftungsteilstrecken;
    }

    /// <summary>
    /// Reads the effective type that every decision here uses, while detection writes
    /// TeilstreckenTypAusZeichnung.
    /// </summary>
    private TeilstreckenTyp? GetTeilstreckenTyp(Teilstrecke teilstrecke)
    {
      return teilstrecke.Merkmale.TeilstreckenTyp;
    }

    /// <summary>
    /// A valve is recognised only if the outlet node has no Fallleitung, exactly two
    /// Einzelanschlussleitung sections and no outgoing sewage section with a grease separator
    /// component. For example, three Einzelanschlussleitung at the node fail the count check.
    /// </summary>
    private bool IsBelüftungsVentil(Teilstrecke teilstrecke)
    {
      if (!teilstrecke.Bauteile.OfType<BelüftungsVentil>().Any())
      {
        return false;
      }

      var knoten = teilstrecke.GetAusgangsKnoten();
      // Any Fallleitung at the outlet node rules out a valve, whatever else meets there.
      if (knoten.Teilstrecken.Any(ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Fallleitung))
      {
        return false;
      }

      if (knoten.Teilstrecken.Where(ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Einzelanschlussleitung).ToArray().Length != 2)
      {
        return false;
      }

      // This is the same grease separator test as in IsHauptlüftung, but here a match excludes the
      // section.
      if (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(
            ts => ts.Medium != Medium.Luft && ts.Bauteile.OfType<IFettAbscheiderBauteil>().Any()) != null)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Considers only the sections at the outlet node whose medium is a sewage collector medium. At
    /// least two are needed, and all must be Fallleitung, Sammelleitung, Grundleitung or
    /// Sammelanschlussleitung, so a single untyped one (null compares unequal) makes the check
    /// fail.
    /// </summary>
    private bool IsDirekteNebenlüftung(Teilstrecke teilstrecke)
    {
      var ltskes =
        teilstrecke.GetAusgangsKnoten().Teilstrecken.Where(t => t.Medium.IstAbwasserSammelMedium()).ToArray();

      return ltskes.Length >= 2
             && ltskes.All(
               t => GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Fallleitung
                    || GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Sammelleitung
                    || GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Grundleitung
                    || GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Sammelanschlussleitung);
    }

    /// <summary>
    /// Any incoming sewage section rules out a main vent. An outgoing Fallleitung or
    /// Fallleitungsverzug makes the section one, and an outgoing Sammelhauptlüftung rules it out.
    /// Any other collector type counts only when an outgoing sewage section carries a grease
    /// separator component. Because the checks run in this order, outgoing [Fallleitung,
    /// Sammelhauptlüftung] still yields true.
    /// </summary>
    private bool IsHauptlüftung(
      Teilstrecke teilstrecke,
      TeilstreckenTyp[] abgehendeTeilstreckenTypen)
    {
      if (teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any(ts => ts.Medium != Medium.Luft))
      {
        return false;
      }

      if (abgehendeTeilstreckenTypen.Any(t => t == TeilstreckenTyp.Abwasser.Fallleitung))
      {
        return true;
      }

      if (abgehendeTeilstreckenTypen.Contains(TeilstreckenTyp.Abwasser.Fallleitungsverzug))
      {
        return true;
      }

      if (abgehendeTeilstreckenTypen.Contains(TeilstreckenTyp.Abwasser.Sammelhauptlüftung))
      {
        return false;
      }

      // Reached only when there is no Fallleitung, Fallleitungsverzug or Sammelhauptlüftung among
      // the outgoing types.
      if (abgehendeTeilstreckenTypen.Any(
            t => TeilstreckenTyp.IstAbwasserSammelTeilstreckenTyp(t)
                 && t != TeilstreckenTyp.Abwasser.Fallleitung))
      {
        return teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(
                 ts => ts.Medium != Medium.Luft && ts.Bauteile.OfType<IFettAbscheiderBauteil>().Any())
               != null;
      }

      if (abgehendeTeilstreckenTypen.Contains(TeilstreckenTyp.Abwasser.Fallleitung))
      {
        if (teilstrecke.GetAusgangsKnoten().Teilstrecken.Where(t => GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Fallleitung).ToArray().Length
            != 1)
        {
          return false;
        }

        return true;
      }

      return false;
    }

    /// <summary>
    /// Needs at least two sewage collector sections at the outlet node that are either all
    /// Einzelanschlussleitung or all Sammelanschlussleitung. A mix, such as one of each, returns
    /// false.
    /// </summary>
    private bool IsIndirekteNebenlüftung(Teilstrecke teilstrecke)
    {
      var lüftungsTs = teilstrecke.GetAusgangsKnoten().Teilstrecken
        .Where(t => t.Medium.IstAbwasserSammelMedium()).ToArray();

      if (lüftungsTs.Length < 2)
      {
        return false;
      }

      if (lüftungsTs.All(t => GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Einzelanschlussleitung))
      {
        return true;
      }

      if (lüftungsTs.All(t => GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Sammelanschlussleitung))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, an outgoing Fallleitung counts even when it is
    /// teilstreckeToIgnore. A DirekteNebenlüftung counts only when it is not ignored and itself
    /// reaches a Fallleitung further down. The recursive call passes null, so nothing is ignored
    /// below the first level.
    /// </summary>
    private bool IstMitNachfolgenderFallleitungVerbunden(Teilstrecke direkteNebenOderHauptlüftung, Teilstrecke teilstreckeToIgnore)
    {
      if (direkteNebenOderHauptlüftung.AuslegungsFall.AbgehendeTeilstrecken.Any(
        ts => ts != teilstreckeToIgnore
              && GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.DirekteNebenlüftung
              && this.IstMitNachfolgenderFallleitungVerbunden(ts, null)
              || GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Fallleitung))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Walks upstream through a chain of single air sections until it reaches an inlet node that
    /// has Fallleitung sections. The chain qualifies only when that node has exactly two of them
    /// and IstEndeOderHatAbgehendeUmgehungslüftung, started from the upstream-most section reached,
    /// succeeds.
    /// </summary>
    private bool IsUmgehungslüftung(Teilstrecke teilstrecke, HashSet<Teilstrecke> besuchteTeilstrecken)
    {
      // Reaching a section twice means the air chain loops. This throws instead of reporting, and
      // the exception lists every section seen so far.
      if (besuchteTeilstrecken.Contains(teilstrecke))
      {
        throw new InvalidTeilstreckenException(besuchteTeilstrecken, DitaTextFactory.AW_UnerlaubteSchleife());
      }

      besuchteTeilstrecken.Add(teilstrecke);

      var knotenDavor = teilstrecke.GetEingangsKnoten();
      var lüftungsteilstreckenAmKnoten =
        knotenDavor.Teilstrecken.Where(ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Fallleitung).ToArray();

      // With no Fallleitung at this node, the walk continues upstream only if exactly one other
      // section meets here, it is air, and it ends here rather than starting here.
      if (lüftungsteilstreckenAmKnoten.Length == 0)
      {
        var anderselteGehtTeilstreckeWeiter = knotenDavor.Teilstrecken.Except(new[] { teilstrecke }).ToArray();
        if (anderselteGehtTeilstreckeWeiter.Length != 1)
        {
          return false;
        }

        var weitereTeilstrecke = anderselteGehtTeilstreckeWeiter.Single();
        if (weitereTeilstrecke.Medium != Medium.Luft)
        {
          return false;
        }

        // If the other section's inlet is this node, it leads away and is no predecessor, so the
        // walk fails.
        if (ReferenceEquals(weitereTeilstrecke.GetEingangsKnoten(), knotenDavor))
        {
          return false;
        }

        if (!this.IsUmgehungslüftung(weitereTeilstrecke, besuchteTeilstrecken))
        {
          return false;
        }

        return true;
      }

      // One Fallleitung at the inlet node, or more than two, does not start an Umgehungslüftung.
      if (lüftungsteilstreckenAmKnoten.Length != 2)
      {
        return false;
      }

      return IstEndeOderHatAbgehendeUmgehungslüftung(teilstrecke);
    }

    /// <summary>
    /// Follows the air chain downstream. It succeeds when the outlet node has two or more sewage
    /// collector sections and fails when it has exactly one. With none, it continues through the
    /// single other section, if that section is air and starts at this node.
    /// </summary>
    private bool IstEndeOderHatAbgehendeUmgehungslüftung(Teilstrecke teilstrecke)
    {
      var knotenDanach = teilstrecke.GetAusgangsKnoten();

      var forkcondition = knotenDanach.Teilstrecken.Where(ts => ts.Medium.IstAbwasserSammelMedium()).ToArray();
      if (forkcondition.Length >= 2)
      {
        return true;
      }

      if (forkcondition.Any())
      {
        return false;
      }

      var anderselteGehtTeilstreckeWeiter = knotenDanach.Teilstrecken.Except(new[] { teilstrecke }).ToArray();
      if (anderselteGehtTeilstreckeWeiter.Length != 1)
      {
        return false;
      }

      var weitereTeilstrecke = anderselteGehtTeilstreckeWeiter.Single();
      if (weitereTeilstrecke.Medium != Medium.Luft)
      {
        return false;
      }

      if (ReferenceEquals(weitereTeilstrecke.GetAusgangsKnoten(), knotenDanach))
      {
        // Ende der Fliessweges
        return false;
      }

      return IstEndeOderHatAbgehendeUmgehungslüftung(weitereTeilstrecke);
    }

    /// <summary>
    /// Walks upstream through single air predecessors to find whether the chain meets a
    /// Fallleitung. It returns true as soon as some predecessor has, among its outgoing sections, a
    /// Fallleitung or another DirekteNebenlüftung that reaches one. Otherwise the
    /// DirekteNebenlüftung sections along the way are relabeled as Hauptlüftung.
    /// </summary>
    private bool PrüfeObEineDerVorherigenLeitungenAufEineFallleitungTrifft(
      Teilstrecke direkteNebenOderHauptlüftung)
    {
      var vorgänger =
        direkteNebenOderHauptlüftung.AuslegungsFall.EingehendeTeilstrecken.Where(ts => ts.Medium == Medium.Luft)
          .ToArray();
      // The top of the chain was reached without meeting a Fallleitung.
      if (!vorgänger.Any())
      {
        if (this.GetTeilstreckenTyp(direkteNebenOderHauptlüftung) == TeilstreckenTyp.Abwasser.DirekteNebenlüftung)
        {
          direkteNebenOderHauptlüftung.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Hauptlüftung;
        }

        return false;
      }

      // Two or more air predecessors form a merge this walk cannot follow, so it is reported with
      // all sections at the inlet node.
      if (vorgänger.Length > 1)
      {
        this.AddErrorUnzulaessigeKombinationVonAwTeilstrecken(
          direkteNebenOderHauptlüftung.AuslegungsFall.GetEingangsKnoten());
        return false;
      }

      var einzigeVorgänger = vorgänger.Single();

      // Passes the current section as the one to ignore, so that its own branch is not taken as
      // the connection.
      if (this.IstMitNachfolgenderFallleitungVerbunden(einzigeVorgänger, direkteNebenOderHauptlüftung))
      {
        return true;
      }

      // The recursion runs first, so the relabeling below happens only when nothing further up
      // found a Fallleitung. Relabeling therefore proceeds from the top of the chain downward as
      // the recursion unwinds.
      if (this.PrüfeObEineDerVorherigenLeitungenAufEineFallleitungTrifft(einzigeVorgänger))
      {
        return true;
      }

      if (this.GetTeilstreckenTyp(direkteNebenOderHauptlüftung) == TeilstreckenTyp.Abwasser.DirekteNebenlüftung)
      {
        direkteNebenOderHauptlüftung.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Hauptlüftung;
        // If the single predecessor feeds two or more Hauptlüftung sections, that predecessor and
        // everything upstream of it are tried as Sammelhauptlüftung.
        if (
          einzigeVorgänger.AuslegungsFall.AbgehendeTeilstrecken.Count(
            t => this.GetTeilstreckenTyp(t) == TeilstreckenTyp.Abwasser.Hauptlüftung) >= 2)
        {
          this.TryÄndereVorgängerZuSammelhauptlüftung(einzigeVorgänger);
        }
      }

      return false;
    }

    /// <summary>
    /// Relabels the section as Sammelhauptlüftung only after all its predecessors were relabeled,
    /// and a section without predecessors is relabeled directly. A non-air section upstream returns
    /// false, which stops the relabeling at every level below it. Predecessors already relabeled
    /// before that failure keep Sammelhauptlüftung.
    /// </summary>
    private bool TryÄndereVorgängerZuSammelhauptlüftung(Teilstrecke teilstrecke)
    {
      if (teilstrecke.Medium != Medium.Luft)
      {
        return false;
      }

      foreach (var vorgänger in teilstrecke.AuslegungsFall.EingehendeTeilstrecken.ToArray())
      {
        if (!TryÄndereVorgängerZuSammelhauptlüftung(vorgänger))
        {
          return false;
        }
      }

      teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Sammelhauptlüftung;
      return true;
    }

    /// <summary>
    /// Succeeds only when every outgoing section already has a type. An empty outgoing list
    /// succeeds with an empty array.
    /// </summary>
    private bool TryGetAbgehendeTeilstreckenTypen(
      Teilstrecke teilstrecke,
      out TeilstreckenTyp[] abgehendeTeilstreckenTypen)
    {
      abgehendeTeilstreckenTypen = null;

      var abgehendeTeilstreckenMerkmale =
        teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Select(GetTeilstreckenTyp).ToArray();

      if (abgehendeTeilstreckenMerkmale.Any(t => !t.HasValue))
      {
        return false;
      }

      abgehendeTeilstreckenTypen = abgehendeTeilstreckenMerkmale.Select(t => t.Value).ToArray();
      return true;
    }

    /// <summary>
    /// Derives the type from the outgoing types alone. It returns null without a message when one
    /// of them is Einzelanschlussleitung. It returns null with an error when one is another
    /// collector type or when there are more than two. Otherwise the first table row whose Item1
    /// occurs decides: outgoing [Sammelhauptlüftung, Hauptlüftung] hits the Hauptlüftung row, and
    /// the remaining Sammelhauptlüftung gives Sammelhauptlüftung.
    /// </summary>
    private TeilstreckenTyp? TryGetTeilstreckenTypBeiAbgehendenLüftungsteilstrecken(
      Teilstrecke teilstrecke,
      TeilstreckenTyp[] abgehendeTeilstreckenTypen)
    {
      if (abgehendeTeilstreckenTypen.Any(t => t.AsAbwasser() == TeilstreckenTyp.Abwasser.Einzelanschlussleitung))
      {
        return null;
      }

      if (abgehendeTeilstreckenTypen.Any(TeilstreckenTyp.IstAbwasserSammelTeilstreckenTyp))
      {
        var knoten = teilstrecke.GetAusgangsKnoten();

        _messageCollection.Add(
          new InvalidTeilstreckenException(
            knoten.Teilstrecken,
            DitaTextFactory.UnzulaessigeKombinationLtWw(
              string.Join(", ", knoten.Teilstrecken.Select(t => GetTeilstreckenTyp(t)?.GetDescription() ?? "?")))),
          MessageLevel.Error);
        return null;
      }

      // At most two outgoing types fit the pairwise table, and the helper below relies on this
      // limit.
      if (abgehendeTeilstreckenTypen.Length > 2)
      {
        _messageCollection.Add(
          new InvalidTeilstreckenException(
            new[] { teilstrecke }.Concat(teilstrecke.AuslegungsFall.AbgehendeTeilstrecken),
            DitaTextFactory.MehrAls2AbgehendeLtLeitungen()),
          MessageLevel.Error);
        return null;
      }

      // Only the first matching row is evaluated, because both the success branch and the failure
      // branch return.
      foreach (var lüftungskombination in _lüftungskombinationen)
      {
        if (!abgehendeTeilstreckenTypen.Contains(lüftungskombination.Item1))
        {
          continue;
        }

        var teilstreckenTypBeiAbgehendenLüftungsteilstrecken = TryGetTeilstreckenTypBeiAbgehendenLüftungsteilstrecken(
          abgehendeTeilstreckenTypen,
          lüftungskombination.Item1,
          lüftungskombination.Item2);

        if (teilstreckenTypBeiAbgehendenLüftungsteilstrecken.HasValue)
        {
            // A main or collective main vent may not also have incoming sewage sections. That case
            // is reported together with those sections, and the result is discarded.
            if (teilstreckenTypBeiAbgehendenLüftungsteilstrecken == TeilstreckenTyp.Abwasser.Hauptlüftung
                    || teilstreckenTypBeiAbgehendenLüftungsteilstrecken == TeilstreckenTyp.Abwasser.Sammelhauptlüftung)
            {
                var eingehendeTs = teilstrecke.AuslegungsFall.EingehendeTeilstrecken
                    .Where(ts => ts.Medium != Medium.Luft).ToArray();

                if (eingehendeTs.Any())
                {
                    var allesTs = new[] { teilstrecke }.Concat(eingehendeTs).ToArray();

                    this._messageCollection.Add(
                        new InvalidTeilstreckenException(
                            allesTs,
                            DitaTextFactory.UnzulaessigeKombinationLtWw(
                                string.Join(
                                    ", ",
                                    allesTs.Select(ts => ts.Merkmale.TeilstreckenTyp?.GetDescription() ?? "?")))),
                        MessageLevel.Error);

                    return null;
                }
            }
            return teilstreckenTypBeiAbgehendenLüftungsteilstrecken;
        }

        // The table does not allow this pair. For example, with [Umlüftung, Belüftungsventil] the
        // Umlüftung row matches first and its Belüftungsventil entry is null.
        _messageCollection.Add(
          new InvalidTeilstreckenException(
            new[] { teilstrecke }.Concat(teilstrecke.AuslegungsFall.AbgehendeTeilstrecken),
            DitaTextFactory.UnzulaessigeKombinationLtTypen(
              string.Join(", ", abgehendeTeilstreckenTypen.Select(t => t.GetDescription())))),
          MessageLevel.Error);
        return null;
      }

      // Reached only when none of the outgoing types is one of the table's seven.
      _messageCollection.Add(
        new InvalidTeilstreckenException(
          teilstrecke,
          DitaText.Create_Deprecated(
            "Interner Fehler: einer der folgenden Lüftungstypen wird nicht unterstützt: "
            + string.Join(", ", abgehendeTeilstreckenTypen.Select(t => t.GetDescription())),
            "NichtUnterstuetzteLtTypen")),
        MessageLevel.Error);

      return null;
    }

    /// <summary>
    /// Resolves one table row. With a single outgoing type, that type is passed up unchanged, so a
    /// lone Belüftungsventil below yields Belüftungsventil. With two, it removes one occurrence of
    /// the row's type and looks up the other: for [Hauptlüftung, Hauptlüftung] the remainder is
    /// Hauptlüftung and the result Sammelhauptlüftung.
    /// </summary>
    private TeilstreckenTyp? TryGetTeilstreckenTypBeiAbgehendenLüftungsteilstrecken(
      TeilstreckenTyp[] abgehendeTeilstreckenTypen,
      TeilstreckenTyp tupleItem1,
      Tuple<TeilstreckenTyp, TeilstreckenTyp?>[] tupleItem2)
    {
      if (abgehendeTeilstreckenTypen.Length == 1)
      {
        return tupleItem1;
      }

      var rumpfgruppe = new List<TeilstreckenTyp>(abgehendeTeilstreckenTypen);
      rumpfgruppe.Remove(tupleItem1);
      // Single needs exactly one remaining type. This holds because the caller allows no more than
      // two types and Remove deletes only the first match.
      var teilstreckenTyp2 = rumpfgruppe.Single();

      // Single throws if the remaining type is not among the row's entries.
      var lüftungskombination = tupleItem2
        .Single(t => t.Item1 == teilstreckenTyp2);

      return lüftungskombination.Item2;
    }

    /// <summary>
    /// Runs the upstream search for each given DirekteNebenlüftung in input order. Each call may
    /// relabel sections that later ones also pass through.
    /// </summary>
    internal void ErkenneHauptlüftungBeginnendBeiDirekterNebenlüftung(
      IEnumerable<AbwasserTeilstrecke> direkteNebenlüftungen)
    {
      foreach (var teilstrecke in direkteNebenlüftungen)
      {
        this.PrüfeObEineDerVorherigenLeitungenAufEineFallleitungTrifft(teilstrecke);
      }
    }

    /// <summary>
    /// Selects DirekteNebenlüftung sections on air flow paths whose outgoing sections are all
    /// sewage collector sections other than Fallleitung. All is true on an empty list, so a
    /// DirekteNebenlüftung with no outgoing section is selected as well.
    /// </summary>
    internal void ErkenneHauptlüftungenAnSammelleitungenAusDirektenNebenlüftungen(IAbwasserFließweg[] abwasserFließwege)
    {
      var results = abwasserFließwege.Where(fl => fl.Medium == Medium.Luft).SelectMany(
          fl => fl.Teilstrecken.Where(
            ts => this.GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.DirekteNebenlüftung && ts.AuslegungsFall.AbgehendeTeilstrecken.All(
              t => this.GetTeilstreckenTyp(t) != TeilstreckenTyp.Abwasser.Fallleitung && t.Medium.IstAbwasserSammelMedium()))).Distinct().ToArray();
      this.ErkenneHauptlüftungBeginnendBeiDirekterNebenlüftung(results);
    }

    /// <summary>
    /// Does nothing unless at least one Umgehungslüftung chain exists. If the
    /// Einzelanschlussleitung sections map ambiguously to flow paths, the errors are reported and
    /// no chain is relabeled.
    /// </summary>
    internal void ErkenneUmlüftungen(IAbwasserFließweg[] abwasserFließwege)
    {
      var umgehungsLüftungsKetten = TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(
        abwasserFließwege,
        ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Umgehungslüftung);
      if (!umgehungsLüftungsKetten.Any())
      {
        return;
      }

      // Only flow paths whose medium can be ventilated are searched for Einzelanschlussleitung and
      // Fallleitung sections.
      var abwasserSammelFließwege = abwasserFließwege.Where(fw => fw.Medium.IstBelüftbaresAbwasserMedium()).ToArray();

      Dictionary<Teilstrecke, IAbwasserFließweg> einzelAnschlussFließwege;
      if (!this.ValidiereUmgehungslüftungsFließwege(abwasserSammelFließwege, out einzelAnschlussFließwege))
      {
        return;
      }

      this.ErkenneUmlüftungsKetten(umgehungsLüftungsKetten, einzelAnschlussFließwege, abwasserSammelFließwege);
    }

    /// <summary>
    /// Maps each Einzelanschlussleitung to the first flow path that contains it. A section found on
    /// a further path is grouped as an error under its drawn type, if that type is set and differs
    /// from Einzelanschlussleitung; otherwise the method throws. One error is reported per drawn
    /// type, and false is returned if there was any.
    /// </summary>
    private bool ValidiereUmgehungslüftungsFließwege(
      IAbwasserFließweg[] abwasserSammelFließwege,
      out Dictionary<Teilstrecke, IAbwasserFließweg> einzelAnschlussFließwege)
    {
      einzelAnschlussFließwege = new Dictionary<Teilstrecke, IAbwasserFließweg>();
      var invalideFließwege = new Dictionary<TeilstreckenTyp, HashSet<Teilstrecke>>();
      foreach (var fließweg in abwasserSammelFließwege)
      {
        foreach (var teilstrecke in fließweg.Teilstrecken.Where(ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Einzelanschlussleitung))
        {
          IAbwasserFließweg existierenderFließweg;
          if (!einzelAnschlussFließwege.TryGetValue(teilstrecke, out existierenderFließweg))
          {
            einzelAnschlussFließwege[teilstrecke] = fließweg;
            continue;
          }

          // Every repeat after the first lands here, not just the second, because the map keeps
          // only the first path.
          if (teilstrecke.Merkmale.TeilstreckenTypAusZeichnung != TeilstreckenTyp.Abwasser.Einzelanschlussleitung
              && teilstrecke.Merkmale.TeilstreckenTypAusZeichnung.HasValue)
          {
            var teilstreckenTyp = teilstrecke.Merkmale.TeilstreckenTypAusZeichnung.Value;
            HashSet<Teilstrecke> fehler;
            if (!invalideFließwege.TryGetValue(teilstreckenTyp, out fehler))
            {
              fehler = new HashSet<Teilstrecke> { teilstrecke };
            }
            else
            {
              if (!fehler.Contains(teilstrecke))
              {
                fehler.Add(teilstrecke);
              }
            }

            invalideFließwege[teilstreckenTyp] = fehler;
            continue;
          }

          // This throw leaves the method before any grouped errors are reported.
          throw new InvalidTeilstreckenException(teilstrecke, DitaText.Create_Deprecated("Interner Fehler: eine Einzelanschlussleitung kann nur in 1 Fließweg enthalten sein", "UngueltigeEinzelAnschlussLeitungIntern"));
        }
      }

      // Each group becomes one InvalidTeilstreckenTypException carrying all of its sections.
      foreach (var fehler in invalideFließwege)
      {
        _messageCollection.Add(new InvalidTeilstreckenTypException(fehler.Value.ToArray()), MessageLevel.Error);
      }

      if (invalideFließwege.Any())
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// For each section with exactly one Umgehungslüftung chain, checks that the chain starts from
    /// a single Fallleitung and ends at an Einzelanschlussleitung. That section's flow path must
    /// contain a Fallleitung lying on a Fallleitung chain of that start. Only then is every section
    /// of the chain set to Umlüftung.
    /// </summary>
    private void ErkenneUmlüftungsKetten(
      IDictionary<AbwasserTeilstrecke, TeilstreckenTypKette[]> umgehungsLüftungsKetten,
      Dictionary<Teilstrecke, IAbwasserFließweg> einzelAnschlussFließwege,
      IAbwasserFließweg[] abwasserSammelFließwege)
    {
      // Holds the Fallleitung chains keyed by section, used below to check that the start and the
      // return lie on the same chain.
      var fallleitungsAnschlussFließwege = TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(
        abwasserSammelFließwege,
        ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Fallleitung);
      var ausgewerteteUmlüftungsKetten = new HashSet<Teilstrecke>();
      foreach (var umgehungsLüftungskette in umgehungsLüftungsKetten)
      {
        var teilstreckenTypKetten = umgehungsLüftungskette.Value;
        // Sections with several chains, or with none, are ambiguous and are skipped.
        if (teilstreckenTypKetten.Length != 1)
        {
          continue;
        }

        var singleTeilstreckenTypenKette = teilstreckenTypKetten.Single();
        var umlüftungsTeilstrecken = singleTeilstreckenTypenKette.Teilstrecken.ToArray();
        var erstesUmlüftungsTs = umlüftungsTeilstrecken.First();

        // Chains with the same first section are evaluated only once, because HashSet.Add returns
        // false for a repeat.
        if (!ausgewerteteUmlüftungsKetten.Add(erstesUmlüftungsTs))
        {
          continue;
        }

        var fließwegAnschlussFallleitungsTs = umlüftungsTeilstrecken.Last()
          .AuslegungsFall.AbgehendeTeilstrecken
          .FirstOrDefault(ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Einzelanschlussleitung);
        if (fließwegAnschlussFallleitungsTs == null)
        {
          continue;
        }

        // The indexer throws KeyNotFoundException if this Einzelanschlussleitung lies on none of
        // the searched flow paths.
        var fließwegNachAnschlussfließwegFallleitung = einzelAnschlussFließwege[fließwegAnschlussFallleitungsTs];
        // Reverse picks the last Fallleitung in the order the flow path lists its sections.
        var ersteFließwegFallleitung = fließwegNachAnschlussfließwegFallleitung.Teilstrecken
          .Reverse().FirstOrDefault(ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Fallleitung);
        if (ersteFließwegFallleitung == null)
        {
          continue;
        }

        var ersteVorgängerUmgehungsLüftungsteilstrecken = umlüftungsTeilstrecken.First()
          .AuslegungsFall.EingehendeTeilstrecken.Where(ts => GetTeilstreckenTyp(ts) == TeilstreckenTyp.Abwasser.Fallleitung)
          .ToArray();
        // The chain must start from exactly one Fallleitung. Zero or several are reported with all
        // sections at the first section's inlet node.
        if (ersteVorgängerUmgehungsLüftungsteilstrecken.Length != 1)
        {
          this.AddErrorUnzulaessigeKombinationVonAwTeilstrecken(
            erstesUmlüftungsTs.AuslegungsFall.GetEingangsKnoten());
          continue;
        }

        // The cast throws InvalidCastException if the predecessor is not an AbwasserTeilstrecke.
        var vorgängerUmgehungsLüftungsteilstrecke = (AbwasserTeilstrecke)ersteVorgängerUmgehungsLüftungsteilstrecken.Single();
        // The indexer throws if the predecessor has no entry. The chain is relabeled only when one
        // of the predecessor's Fallleitung chains contains the Fallleitung found on the return
        // path.
        if (!fallleitungsAnschlussFließwege[vorgängerUmgehungsLüftungsteilstrecke].Any(k => k.Teilstrecken.Contains(ersteFließwegFallleitung)))
        {
          continue;
        }

        foreach (var umlüftungsteilstrecke in umlüftungsTeilstrecken)
        {
          umlüftungsteilstrecke.Merkmale.TeilstreckenTypAusZeichnung = TeilstreckenTyp.Abwasser.Umlüftung;
        }
      }
    }

    /// <summary>
    /// Reports every section meeting at the node, each shown by its type description and its
    /// direction, joined by commas. An untyped outgoing section appears as "? (ausgehend)".
    /// </summary>
    private void AddErrorUnzulaessigeKombinationVonAwTeilstrecken(ITeilstreckenNode node)
    {
      var teilstrecken = node.Teilstrecken.ToArray();

      _messageCollection.Add(
        new InvalidTeilstreckenException(
          teilstrecken,
          DitaTextFactory.UnzulaessigeKombinationVonAwTeilstrecken(
            string.Join(
              ", ",
              teilstrecken.Select(
                t =>
                  this.GetTeilstreckenInfo(t, node, t.AuslegungsFall))))),
        MessageLevel.Error);
    }

    /// <summary>
    /// Direction is judged by the given betriebsfall; the only caller passes the section's own
    /// AuslegungsFall.
    /// </summary>
    private string GetTeilstreckenInfo(Teilstrecke teilstrecke, ITeilstreckenNode node, ITeilstreckenDatenDesBetriebsFalls betriebsfall)
    {
      var typeStr = GetTeilstreckenTyp(teilstrecke)?.GetDescription() ?? "?";
      var directionStr = betriebsfall.IstEingehendInKnoten(teilstrecke, node) ? "eingehend" : "ausgehend";
      return typeStr + " (" + directionStr + ")";
    }
  }
}
