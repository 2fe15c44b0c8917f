/*
 * Builds circulation plants from hydraulic flow paths by pairing return paths that reach a thermal
 * generator with supply paths that feed them. ErzeugeZirkulationsAnlagen splits the flow paths by
 * medium and finds the distinct generators on the return side. For each generator it has
 * BerechneZirkulationsKreise turn every qualifying return path into a circuit. Each circuit pairs
 * the return path with the shortest supply path that branches into its first section. Plants whose
 * circuit list passes ValidZirkulationsKreise go to the abstract CreateZirkulationsAnlage. One
 * network counter is passed by reference through every CreateZirkulationsAnlage call, so network
 * numbers keep counting across all generators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;

/// <summary>
/// Derived rules supply the media, the operating case, the error text and the construction of
/// circuits and plants, and may override the virtual selection and filtering hooks.
/// </summary>
public abstract class ZirkulationsAnlagenErmittlungsRegel
{
    public IEnumerable<IZirkulationsAnlage> ErzeugeZirkulationsAnlagen(
        IEnumerable<IFluidFließweg> fließwege,
        RWert rWertVorgabe)
    {
        // Materialises the input once, because it is filtered several times below.
        var fließwegeArray = fließwege as IFluidFließweg[] ?? fließwege.ToArray();
        // Only collector paths carrying the return medium count as return paths.
        var rücklaufFließwege = fließwegeArray.OfType<IFluidSammelFließweg>()
                                              .Where(fw => fw.Medium == RücklaufMedium)
                                              .ToArray();
        // Return paths are excluded first, so a path is never both supply and return. When the
        // supply medium is water, steam paths also count as supply.
        var vorlaufFließwege = fließwegeArray.Except(rücklaufFließwege)
                                             .Where(fw => fw.Medium == VorlaufMedium
                                              || (VorlaufMedium == Medium.Wasser && fw.Medium == Medium.Wasserdampf))
                                             .ToArray();
        // Distinct keeps each generator once, even when several return paths lead to it.
        var wärmeBzwKälteErzeuger = rücklaufFließwege.SelectMany(TeilstreckenUtils.GetThermischeErzeugerBauteile<IThermischerErzeugerMitZirkulation>)
                                                     .Distinct()
                                                     .ToArray();

        // Local counter for network numbers. The lambdas below capture it and pass it by
        // reference, so each plant continues the numbering of the previous one.
        var hydraulischesNetzCounter = 0;

        // The final ToArray runs the whole pipeline at once and in generator order, so counter
        // increments and any exceptions happen here and not later on enumeration. Each plant gets
        // only its own generator's return paths, but all supply paths.
        return wärmeBzwKälteErzeuger.Select(wärmeOderKälteErzeuger =>
                                            new
                                            {
                                                wärmeOderKälteErzeuger,
                                                rücklaufFließwegeVonWärmeOderKälteErzeuger = rücklaufFließwege
                                                                                            .Where(fw =>
                                                                                                        TeilstreckenUtils
                                                                                                            .GetThermischeErzeugerBauteile<
                                                                                                                IThermischerErzeugerMitZirkulation>(fw).Contains(
                                                                                                                                                                 wärmeOderKälteErzeuger))
                                                                                            .ToArray()
                                            }).Select(b => new
        {
            b.wärmeOderKälteErzeuger, b.rücklaufFließwegeVonWärmeOderKälteErzeuger,
            zirkulationsKreise =
                                                                          BerechneZirkulationsKreise(
                                                                              b.wärmeOderKälteErzeuger,
                                                                              b.rücklaufFließwegeVonWärmeOderKälteErzeuger, vorlaufFließwege)
        })
                         .Where(b => ValidZirkulationsKreise(b.zirkulationsKreise))
                         .Select(b => CreateZirkulationsAnlage(b.wärmeOderKälteErzeuger,
                                                               b.rücklaufFließwegeVonWärmeOderKälteErzeuger
                                                                                                           .Concat(vorlaufFließwege),
                                                               b.zirkulationsKreise.ToArray(), ref hydraulischesNetzCounter, rWertVorgabe))
                         .ToArray();
    }

    /// <summary>
    /// By default, a generator without any circuit produces no plant.
    /// </summary>
    public virtual bool ValidZirkulationsKreise(IEnumerable<IZirkulationsKreis> zirkulationsKreise) => zirkulationsKreise.Any();

    /// <summary>
    /// Collects every pump error before throwing, so one aggregate exception reports all bad
    /// circuits. A circuit needs exactly one pump: zero pumps raises a missing-component error and
    /// two or more raise an invalid-circuit error carrying the count.
    /// </summary>
    protected void ValidierePumpenInZirkulationskreisen(IZirkulationsKreis[] zirkulationsKreise)
    {
        var pumpenExceptions = new List<TalrovelException>();

        pumpenExceptions.AddRange(zirkulationsKreise
                                 .Where(z => !z.Einbauteile.OfType<Pumpe>()
                                               .Any())
                                 .Select(k =>
                                             new FehlendesBauteilInTeilstreckenException("PUMPE",
                                                                                         k.Teilstrecken, DitaTextFactory.GenauEinePumpeProHydraulischemKreis())));

         pumpenExceptions.AddRange(zirkulationsKreise
                                  .Where(z => z.Einbauteile.OfType<Pumpe>()
                                               .Count() > 1)
                                  .Select(k => new InvalidZirkulationsKreisException(k,
                               DitaTextFactory.EinZirkulationskreisDarfNurEinePumpeEnthalten(
                                                       k.Einbauteile.OfType<Pumpe>()
                                                        .Count()
                                                        .ToString())))
                                 );
        // Throws only when at least one circuit broke the one-pump rule.
        if (pumpenExceptions.Any())
        {
            throw new TalrovelAggregateException(Talrovel.Common.Exceptions.DitaText.Empty, pumpenExceptions);
        }
    }


    /// <summary>
    /// Groups circuits by their first pump, so circuits sharing a pump form one network. First
    /// throws on a circuit without a pump, so the one-pump check belongs before this call. Example:
    /// with the counter at 3 and two distinct pumps, networks 4 and 5 are created and the counter
    /// ends at 5.
    /// </summary>
    protected virtual IEnumerable<IHydraulischesNetz> ErzeugeHydraulischeNetze(IZirkulationsKreis[] zirkulationsKreise, ref int hydraulischesNetzCounter)
    {
        // A ref parameter cannot be used inside a lambda, so the value is copied here and written
        // back after ToArray has run the increments.
        var counter = hydraulischesNetzCounter;
        var hydraulischeNetze = zirkulationsKreise
                               .GroupBy(zk => zk.Einbauteile.OfType<Pumpe>()
                                                .First())
                               .Select(g => new HydraulischesNetz(++counter, g.Key, g))
                               .ToArray();
        hydraulischesNetzCounter = counter;
        return hydraulischeNetze;
    }

    /// <summary>
    /// Hook called with the finished circuits before errors are raised; it does nothing by default.
    /// </summary>
    protected virtual void SetzeByPassTeilstrecken(IEnumerable<IZirkulationsKreis>  zirkulationsKreise) {}

    protected abstract IZirkulationsAnlage CreateZirkulationsAnlage(IThermischerErzeugerMitZirkulation wärmeErzeuger,
                                                                    IEnumerable<IFluidFließweg> fließwege,
                                                                    IZirkulationsKreis[] zirkulationsKreise,
                                                                    ref int hydraulischesNetzCounter,
                                                                    RWert rWertVorgabe);

    /// <summary>
    /// Medium a path must carry to count as supply.
    /// </summary>
    public abstract Medium VorlaufMedium { get; }
    public abstract Medium RücklaufMedium { get; }

    /// <summary>
    /// Operating case whose flow direction decides which end of a supply section is its outlet.
    /// </summary>
    protected abstract BetriebsFall ZirkulationsBetriebsFall { get; }

    /// <summary>
    /// A missing supply path is recorded and skipped, so every such return path is reported
    /// together after the loop. A generator mismatch throws at once. The circuits are sorted by the
    /// length comparer before being returned.
    /// </summary>
    public virtual IEnumerable<IZirkulationsKreis> BerechneZirkulationsKreise(IThermischerErzeugerMitZirkulation wärmeOderKälteErzeuger,
        IReadOnlyCollection<IFluidSammelFließweg> rücklaufFließwege,
        IReadOnlyCollection<IFluidFließweg> vorlaufFließwege)
    {
        var zirkulationsKreise = new List<IZirkulationsKreis>();
        var fehler = new List<Exception>();
        foreach (var rücklaufFließweg in rücklaufFließwege.Where(IstZirkulationsRücklaufFließweg))
        {
            // Return sections are stored against the flow direction, so the last one is where the
            // return flow starts.
            var ersteRücklaufTeilstreckeInFließrichtung = rücklaufFließweg.Teilstrecken
                                                                               .Last();
            // Inlet connection of that first return section, taken in the flow direction of its
            // own design case. The supply walk below stops at the section connected to it.
            var wärmeBzwErzeugerAnschluss = ersteRücklaufTeilstreckeInFließrichtung.GetEingangsAnschluss(
                ersteRücklaufTeilstreckeInFließrichtung.GetTeilstreckenDatenDesBetriebsFalls(ersteRücklaufTeilstreckeInFließrichtung.AuslegungsFall.BetriebsFall)
                                                       .Fließrichtung);
            var kürzesterVorlaufFließweg = ErmittleKürzestenVorlaufFließwegVonRücklauf(rücklaufFließweg, vorlaufFließwege);
            // Without a supply path no circuit can be formed for this return path.
            if (kürzesterVorlaufFließweg == null)
            {
                fehler.Add(new InvalidFließwegUndTeilstreckeException(rücklaufFließweg, ersteRücklaufTeilstreckeInFließrichtung, ErzeugeFehlenderVorlaufFließwegFehlermeldung()));
                continue;
            }
            BestimmeVorUndRücklaufTeilstrecken(rücklaufFließweg, kürzesterVorlaufFließweg, out var rücklaufTeilstreckenInFließrichtung, out var vorlaufTeilstrecken);

            var vorlaufTeilstreckenBisRücklaufAnfang = new List<FluidTeilstrecke>();
            var ringVorlaufTeilstrecken              = new List<FluidTeilstrecke>();
            // Adds supply sections up to and including the first one whose outlet is connected to
            // the return inlet. If none is connected, every supply section is added.
            foreach (var vorlaufTeilstrecke in vorlaufTeilstrecken)
            {
                vorlaufTeilstreckenBisRücklaufAnfang.Add(vorlaufTeilstrecke);
                AddTeilstrecken(ringVorlaufTeilstrecken, vorlaufTeilstrecke);
                // The outlet depends on the flow direction in the circulation operating case, not
                // in the section's design case.
                if (vorlaufTeilstrecke.GetAusgangsAnschluss(vorlaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(ZirkulationsBetriebsFall).Fließrichtung)
                                      .AngeschlosseneAnschlüsse
                                      .Contains(wärmeBzwErzeugerAnschluss))
                    break;
            }

            var zirkulationsKreis = CreateZirkulationsKreis(vorlaufTeilstreckenBisRücklaufAnfang.ToArray(),
                                                            ringVorlaufTeilstrecken.ToArray(),
                                                            rücklaufTeilstreckenInFließrichtung,
                                                            kürzesterVorlaufFließweg,
                                                            rücklaufFließweg);
            // SingleOrDefault throws when the first supply section holds more than one such
            // generator. When it holds none, the result is null and the check below fails.
            var wärmeBzwKälteErzeuger = zirkulationsKreis.ErsteVorlaufTeilstrecke.GetThermischeErzeugerBauteile<IThermischerErzeugerMitZirkulation>()
                                                         .SingleOrDefault();
            // A circuit whose supply starts at another generator is rejected for the whole call,
            // not collected like the missing-supply errors.
            if (wärmeOderKälteErzeuger != wärmeBzwKälteErzeuger)
            {
                throw new InvalidZirkulationsKreisException(zirkulationsKreis, DitaTextFactory.UngueltigerZirkulationskreis());
            }

            zirkulationsKreise.Add(zirkulationsKreis);
        }

        // Runs before the collected errors are thrown, so the hook sees only the circuits that
        // were built.
        SetzeByPassTeilstrecken(zirkulationsKreise);
     
        
        if (fehler.Any())
            throw new FatalServiceException(fehler);

        zirkulationsKreise.Sort(new ZirkulationsKreisNachLängeComparer());

        return zirkulationsKreise;
    }

    /// <summary>
    /// Returns null when no supply path has a section whose outgoing sections include the first
    /// return section.
    /// </summary>
    private IFluidFließweg? ErmittleKürzestenVorlaufFließwegVonRücklauf(IFluidSammelFließweg rücklaufFließweg,
                                                                        IReadOnlyCollection<IFluidFließweg> vorlaufFließwege)
    {
        var ersteRücklaufTeilstreckeInFließrichtung = rücklaufFließweg.Teilstrecken.Last();

        // Keeps only supply paths in which some section feeds directly into the return path's
        // first section.
        var vorlaufFließwegeVonRücklauf = vorlaufFließwege
                                         .Where(fw => fw.Teilstrecken.Any(ts => ts.AuslegungsFall.AbgehendeTeilstrecken.Contains(ersteRücklaufTeilstreckeInFließrichtung)))
                                         .ToArray();
        return vorlaufFließwegeVonRücklauf.Any() ? WähleVorlaufFließwegVonRücklauf(rücklaufFließweg, vorlaufFließwegeVonRücklauf) : null;
    }

    protected abstract DitaText ErzeugeFehlenderVorlaufFließwegFehlermeldung();

    /// <summary>
    /// Picks the path with the smallest length. OrderBy is stable, so among equal lengths the first
    /// in input order wins.
    /// </summary>
    protected virtual IFluidFließweg WähleVorlaufFließwegVonRücklauf(IFluidSammelFließweg rücklaufFließweg,
                                                                     IReadOnlyCollection<IFluidFließweg> vorlaufFließwegeVonRücklauf)
        => vorlaufFließwegeVonRücklauf.OrderBy(fw => fw.Länge)
                                      .First();

    /// <summary>
    /// Receives the supply sections up to the return start, the ring supply sections, and the
    /// return sections in flow direction, plus both source paths.
    /// </summary>
    protected abstract IZirkulationsKreis CreateZirkulationsKreis(IEnumerable<FluidTeilstrecke> vorlauf,
                                                                  IEnumerable<FluidTeilstrecke> ringVorlauf,
                                                                  IEnumerable<FluidTeilstrecke> rücklauf,
                                                                  IFluidFließweg                kürzesterVorlaufFließweg,
                                                                  IFluidSammelFließweg          rücklaufFließweg);

    /// <summary>
    /// Default split of a circuit's sections between return and supply.
    /// </summary>
    protected virtual void BestimmeVorUndRücklaufTeilstrecken(IFluidSammelFließweg rücklaufFließweg,
                                                              IFluidFließweg       kürzesterVorlaufFließweg,
                                                              out FluidTeilstrecke[] rücklaufTeilstreckenInFließrichtung,
                                                              out FluidTeilstrecke[] vorlaufTeilstrecken)
    {
        // Reverses the stored order so the return sections run in flow direction, starting at the
        // section fed by the supply.
        rücklaufTeilstreckenInFließrichtung = rücklaufFließweg.Teilstrecken
                                                               .Reverse()
                                                               .ToArray();
        // Only circulating sections carrying the supply medium are used, so steam sections are
        // dropped here even though steam paths count as supply above.
        vorlaufTeilstrecken = kürzesterVorlaufFließweg.Teilstrecken
                                .Where(ts => ts.IstZirkulierend  && ts.Medium == VorlaufMedium)
                                .ToArray();
    }

    /// <summary>
    /// By default every return path produces a circuit.
    /// </summary>
    protected virtual bool IstZirkulationsRücklaufFließweg(IFluidSammelFließweg fließweg) => true;

    /// <summary>
    /// Hook for filling the ring supply list. By default it just adds the section, so the ring
    /// equals the supply sections up to the return start.
    /// </summary>
    protected virtual void AddTeilstrecken(List<FluidTeilstrecke> ringVorlaufTeilstreckenBisRücklaufAnfang, FluidTeilstrecke teilstrecke)
        => ringVorlaufTeilstreckenBisRücklaufAnfang.Add(teilstrecke);
}
