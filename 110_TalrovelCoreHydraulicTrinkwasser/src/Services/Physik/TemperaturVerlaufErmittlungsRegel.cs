/*
 * Computes the temperature profile of drinking-water circulation circuits for one operating case:
 * supply (Vorlauf) sections first, then the first return section of each circuit, then the return
 * (Rücklauf) sections. Execute fixes that order, because each stage reads outlet temperatures the
 * previous stage wrote into the section data of the operating case. Supply sections are walked in
 * the order produced by the tree sorter from the first circuit's first supply section, and each
 * outlet temperature is pushed into the inlets of the following sections. Floor ring lines and
 * inliner pipes are handed to dedicated rules as whole groups, and the sections they cover are
 * remembered in a shared list so that later steps skip them. Return sections are walked
 * upstream-first, and each inlet is the mix of its incoming sections' outlets.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;

public class TemperaturVerlaufErmittlungsRegel {

    /// <summary>
    /// Computes the heat loss and outlet temperature of single sections and of whole floor ring
    /// lines, and recomputes heat loss from temperatures that are already set.
    /// </summary>
    private readonly TeilstreckenTemperaturBerechnungsRegel _teilstreckenTemperaturBerechnungsRegel;
    /// <summary>
    /// Computes all inliner sections of one circuit together, including the ring lines that belong
    /// to that circuit.
    /// </summary>
    private readonly InlinerTemperaturverlaufBerechnungRegel _inlinerTemperaturverlaufBerechnungRegel;
    private readonly BaumSortierungsRegel<TrinkwasserTeilstrecke> _baumSortierungsRegel;
    /// <summary>
    /// Sections already computed by the inliner rule in the last supply pass. It is replaced by a
    /// new list at the start of every supply pass and is null until the first one. The return pass
    /// reads it to avoid computing these sections a second time.
    /// </summary>
    private List<TrinkwasserTeilstrecke> _durchInlinerTemperaturBerechnungsServiceBerechneteTeilstrecken;

    public TemperaturVerlaufErmittlungsRegel(
        TeilstreckenTemperaturBerechnungsRegel teilstreckenTemperaturBerechnungsRegel,
        InlinerTemperaturverlaufBerechnungRegel inlinerTemperaturverlaufBerechnungRegel,
        BaumSortierungsRegel<TrinkwasserTeilstrecke> baumSortierungsRegel) {
        _teilstreckenTemperaturBerechnungsRegel = teilstreckenTemperaturBerechnungsRegel;
        _inlinerTemperaturverlaufBerechnungRegel = inlinerTemperaturverlaufBerechnungRegel;
        _baumSortierungsRegel = baumSortierungsRegel;
    }

    /// <summary>
    /// Mutates the temperature data of the passed sections in place and returns nothing. The three
    /// steps must run in this order: the return step needs supply outlet temperatures, and it needs
    /// the inliner list that the supply step fills.
    /// </summary>
    public void Execute(
        IEnumerable<IZirkulationsKreis> zirkulationsKreise,
        IEnumerable<Ringleitung> ringleitungen,
        TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
        BetriebsFall betriebsFall) {

        var zirkulationsKreiseArray = zirkulationsKreise.ToArray();
        // Maps each ring line's pass-through section to the ring's own sections. ToDictionary
        // throws if two ring lines share the same pass-through section.
        var ringleitungenArray = ringleitungen as Ringleitung[] ?? ringleitungen.ToArray();

        var ringleitungsTeilstreckenDictionary =
            ringleitungenArray.ToDictionary(ringleitung => ringleitung.DurchgangsTeilstrecke, ringleitung => ringleitung.Teilstrecken.ToArray());

        BerechneVorlaufTemperaturen(zirkulationsKreiseArray, ringleitungsTeilstreckenDictionary,
            teilstreckenTypSpezifischeOptionen, betriebsFall);
        ErmittleEingangsTemperaturenDerErstenRücklaufTeilstrecken(zirkulationsKreiseArray, ringleitungenArray,
            betriebsFall);
        BerechneRücklaufTemperaturen(zirkulationsKreiseArray, teilstreckenTypSpezifischeOptionen,
            betriebsFall);
    }

    /// <summary>
    /// Collects the supply sections of all circuits without floor ring sections, sorts them as a
    /// branching tree and then sets their temperatures in that order. The inlet of the tree root is
    /// its design temperature, which must be set because of the null-forgiving Value access.
    /// </summary>
    private void BerechneVorlaufTemperaturen(IZirkulationsKreis[] zirkulationsKreise, Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstreckenDictionary, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen, BetriebsFall betriebsFall) {
        // Floor ring sections are left out here. They are computed as a group when their ring's
        // pass-through section is reached, through the dictionary key lookup further down.
        var vorlaufTeilstrecken = zirkulationsKreise.SelectMany(kr => kr.Vorlauf)
            .Where(ts => ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)
            .Distinct()
            .Cast<TrinkwasserTeilstrecke>()
            .ToArray();

        // The first circuit's first supply section is used as the root for every circuit, so all
        // circuits are expected to share one supply tree. First throws when no circuit is passed.
        var startTeilstrecke = (TrinkwasserTeilstrecke)zirkulationsKreise.First().ErsteVorlaufTeilstrecke;
        // Only sections in the collected supply set that are not floor ring sections count as
        // successors, both while sorting and while passing temperatures on.
        var filter = betriebsFall == BetriebsFall.PwhZirkulation
            ? new Predicate<Teilstrecke>(teilstrecke =>
                vorlaufTeilstrecken.Contains(teilstrecke) &&
                teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)
            : new Predicate<Teilstrecke>(teilstrecke =>
                vorlaufTeilstrecken.Contains(teilstrecke) &&
                teilstrecke.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser.StockwerksRingleitung);

        var sortierteVorlaufTeilstrecken = _baumSortierungsRegel.CreateSortiertesVerzweigungsNetzwerk(
            vorlaufTeilstrecken,
            startTeilstrecke,
            ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).AbgehendeTeilstrecken
                .Where(t => filter(t))
                .Cast<TrinkwasserTeilstrecke>()
                .ToArray(),
            filter
        );

        SetzeVorlaufTemperaturenInSortiertenTeilstrecken(startTeilstrecke.AuslegungsTemperatur!.Value,
            sortierteVorlaufTeilstrecken,
            ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).AbgehendeTeilstrecken
                .Where(t => filter(t))
                .Cast<TrinkwasserTeilstrecke>()
                .ToArray(),
            ringleitungsTeilstreckenDictionary,
            teilstreckenTypSpezifischeOptionen,
            zirkulationsKreise,
            betriebsFall);
    }


    /// <summary>
    /// Sorts the return sections as a tree rooted at the first circuit's last return section,
    /// following incoming rather than outgoing sections, so the walk runs against the flow.
    /// </summary>
    private void BerechneRücklaufTemperaturen(IZirkulationsKreis[] zirkulationsKreise,
                                              TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
                                              BetriebsFall betriebsFall) {

        var rücklaufTeilstrecken = zirkulationsKreise.SelectMany(kr => kr.Rücklauf)
            .Distinct()
            .Cast<TrinkwasserTeilstrecke>()
            .ToArray();

        var endTeilstrecke = (TrinkwasserTeilstrecke)zirkulationsKreise.First().LetzteRücklaufTeilstrecke;
        var filter = new Predicate<Teilstrecke>(teilstrecke => rücklaufTeilstrecken.Contains(teilstrecke));
        var sortierteTeilstrecken = _baumSortierungsRegel.CreateSortiertesVerzweigungsNetzwerk(rücklaufTeilstrecken,
            endTeilstrecke,
            ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).EingehendeTeilstrecken
                .Where(t => filter(t))
                .Cast<TrinkwasserTeilstrecke>()
                .ToArray(),
            filter);

        // Reversing the order that starts at the end section makes the walk begin at the far
        // branches. The mixing step reads the outlet temperatures of incoming sections, so those
        // sections have to be computed before the section they feed.
        var sortierteRücklaufTeilstrecken = sortierteTeilstrecken.AsEnumerable().Reverse().ToArray();

        SetzeRücklaufTemperaturenInSortiertenTeilstrecken(sortierteRücklaufTeilstrecken,
                                                          ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                                                                                .EingehendeTeilstrecken
                                                                                .Where(t => filter(t))
                                                                                .Cast<TrinkwasserTeilstrecke>()
                                                                                .ToArray(),
                                                          teilstreckenTypSpezifischeOptionen,
                                                          betriebsFall);
    }

    /// <summary>
    /// Copies, for every circuit, the outlet temperature of its effective last supply section into
    /// the inlet of its first return section. Being virtual, this step can be replaced by a derived
    /// class.
    /// </summary>
    protected virtual void ErmittleEingangsTemperaturenDerErstenRücklaufTeilstrecken(IZirkulationsKreis[] zirkulationsKreise, IEnumerable<Ringleitung> ringleitungen, BetriebsFall betriebsFall) {
        var ringleitungenArray = ringleitungen as Ringleitung[] ?? ringleitungen.ToArray();

        foreach (var zk in zirkulationsKreise) {
            var lvts = GetLetzteVorlaufTeilstrecke(zk, ringleitungenArray);
            zk.ErsteRücklaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten()
                .EingangsTemperatur = lvts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten()
                .AusgangsTemperatur;
        }
    }

    /// <summary>
    /// Returns the circuit's last supply section. When that section is a floor ring section, it
    /// returns the ring's pass-through section instead. For example, a circuit ending in a ring
    /// section R of ring line L yields L's pass-through section.
    /// </summary>
    private TrinkwasserTeilstrecke GetLetzteVorlaufTeilstrecke(IZirkulationsKreis zirkulationsKreis,
        IEnumerable<Ringleitung> ringleitungen) {
        var letzteVorlaufTeilstrecke = (TrinkwasserTeilstrecke)zirkulationsKreis.LetzteVorlaufTeilstrecke;
        if (letzteVorlaufTeilstrecke.Merkmale.TeilstreckenTyp!.Value.AsTrinkwasser() ==
            TeilstreckenTyp.Trinkwasser.StockwerksRingleitung) {
            // Single throws unless exactly one ring line contains the section.
            var ringleitung = ringleitungen.Single(r => r.Teilstrecken.Contains(letzteVorlaufTeilstrecke));
            letzteVorlaufTeilstrecke = ringleitung.DurchgangsTeilstrecke;
        }

        return letzteVorlaufTeilstrecke;
    }

    /// <summary>
    /// Walks the sorted supply sections once. Only the first visited section gets the start
    /// temperature; every later section must already have its inlet set by the propagation of an
    /// earlier section.
    /// </summary>
    internal void SetzeVorlaufTemperaturenInSortiertenTeilstrecken(
        Temperatur startTemperatur,
        IEnumerable<TrinkwasserTeilstrecke> sortierteVorlaufTeilstrecken,
        Func<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> getAbgehendeTeilstrecken,
        Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstreckenDictionary,
        TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
        IZirkulationsKreis[] zirkulationsKreise,
        BetriebsFall betriebsFall) {
        _durchInlinerTemperaturBerechnungsServiceBerechneteTeilstrecken = new List<TrinkwasserTeilstrecke>();
        var istErsteTeilstrecke = true;
        foreach (var teilstrecke in sortierteVorlaufTeilstrecken) {
            if (istErsteTeilstrecke) {
                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten()
                                                                                .EingangsTemperatur = startTemperatur;
                istErsteTeilstrecke = false;
            }

            // Sections already covered by an inliner run are skipped completely, including the
            // propagation of their outlet temperature.
            if (!_durchInlinerTemperaturBerechnungsServiceBerechneteTeilstrecken.Contains(teilstrecke)) {
                // The first inliner outer pipe that is reached starts the inliner rule for its
                // whole circuit. That run adds all the circuit's inliner sections to the skip
                // list, so their later visits do nothing.
                if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr) {
                    StarteInlinerTemperaturBerechnungsService(teilstrecke,
                                                              zirkulationsKreise,
                                                              ringleitungsTeilstreckenDictionary,
                                                              teilstreckenTypSpezifischeOptionen,
                                                              betriebsFall);
                } else {
                    // A pass-through section that has a ring line is computed together with the
                    // ring's sections. Every other section is computed alone from its inlet
                    // temperature.
                    if (ringleitungsTeilstreckenDictionary.ContainsKey(teilstrecke)) {
                         _teilstreckenTemperaturBerechnungsRegel.BerechneRingTeilstreckenTemperaturen(
                             teilstrecke,
                             ringleitungsTeilstreckenDictionary[teilstrecke],
                             teilstreckenTypSpezifischeOptionen,
                             betriebsFall);
                    } else {
                        _teilstreckenTemperaturBerechnungsRegel.BerechneUndSetzeTeilstreckenWärmeVerlustUndAusgangsTemperatur(
                            teilstrecke, teilstreckenTypSpezifischeOptionen, betriebsFall);
                    }

                    // Hands this section's outlet temperature to every filtered successor as its
                    // inlet temperature, so that it is in place when the walk reaches those
                    // sections.
                    foreach (var abg in getAbgehendeTeilstrecken(teilstrecke)) {
                        abg.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().EingangsTemperatur = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten()
                            .AusgangsTemperatur;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs the inliner rule for the single circuit that contains the given section. It starts from
    /// that section's inlet temperature, which must already be set, and then marks all sections
    /// covered by the run as computed.
    /// </summary>
    private void StarteInlinerTemperaturBerechnungsService(TrinkwasserTeilstrecke ersteInlinerTeilstrecke,
        IZirkulationsKreis[] zirkulationsKreise,
        Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstrecken,
        TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
        BetriebsFall betriebsFall) {
        var kreiseMitInliner = zirkulationsKreise.Where(zk => zk.Teilstrecken.Contains(ersteInlinerTeilstrecke))
            .ToArray();
        // An inliner section shared by several circuits is rejected with an exception. When no
        // circuit contains it, Single throws instead.
        if (kreiseMitInliner.Length > 1) {
            throw new InvalidTeilstreckenException(ersteInlinerTeilstrecke,
                DitaTextFactory.TW_InlinerTsInMehrAls1Kreis());
        }

        var zirkulationsKreis = kreiseMitInliner.Single();
        // Both outer and inner inliner pipes of the circuit are passed to the inliner rule, not
        // only the section that triggered it.
        var inlinerTeilstrecken = zirkulationsKreis.Teilstrecken
            .Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr ||
                         ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerInnenrohr)
            .Cast<TrinkwasserTeilstrecke>()
            .ToArray();
        // Only the ring lines whose pass-through section lies in this circuit are passed on.
        var teilsteckenDictZuDurchlaufender = ringleitungsTeilstrecken
            .Where(ring => zirkulationsKreis.Teilstrecken.Contains(ring.Key))
            .ToDictionary(keyValuePair => keyValuePair.Key, keyValuePair => keyValuePair.Value);

        _inlinerTemperaturverlaufBerechnungRegel.BerechneTeilstreckenTemperaturen(inlinerTeilstrecken,
            teilsteckenDictZuDurchlaufender,
            ersteInlinerTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().EingangsTemperatur!.Value,
            teilstreckenTypSpezifischeOptionen,
            betriebsFall);

        // Union removes duplicates between the inliner sections and the ring sections before they
        // are added to the skip list.
        var berechneteTeilstrecken = inlinerTeilstrecken
            .Union(teilsteckenDictZuDurchlaufender.SelectMany(keyValuePair => keyValuePair.Value)).ToArray();
        _durchInlinerTemperaturBerechnungsServiceBerechneteTeilstrecken.AddRange(berechneteTeilstrecken);

        // The inliner rule sets temperatures, and heat loss is then derived from those
        // temperatures for each covered section.
        foreach (var teilstrecke in berechneteTeilstrecken) {
            _teilstreckenTemperaturBerechnungsRegel.BerechneUndSetzeTeilstreckenWärmeVerlustAnhandTemperaturen(teilstrecke, betriebsFall);
        }
    }

    /// <summary>
    /// For each section in upstream-first order, it sets the inlet to the mix of the incoming
    /// sections. It leaves the inlet unchanged when nothing comes in, as at a branch end whose
    /// inlet was set from the supply side. It then computes heat loss and outlet temperature.
    /// </summary>
    internal void SetzeRücklaufTemperaturenInSortiertenTeilstrecken(
        IEnumerable<TrinkwasserTeilstrecke> sortierteRücklaufTeilstrecken,
        Func<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> getEingehendeTeilstrecken,
        TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
        BetriebsFall betriebsFall) {
        foreach (var teilstrecke in sortierteRücklaufTeilstrecken) {
            var eingehendeTeilstrecken = getEingehendeTeilstrecken(teilstrecke);

            if (eingehendeTeilstrecken.Any()) {
                teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten()
                    .EingangsTemperatur = BerechneTeilstreckenAusgangsMischTemperatur(eingehendeTeilstrecken, betriebsFall);
            }
            // When no supply pass has run, the list is null and the null check falls back to true,
            // so every section is computed.
            if (!_durchInlinerTemperaturBerechnungsServiceBerechneteTeilstrecken?.Contains(teilstrecke) ?? true) {
                _teilstreckenTemperaturBerechnungsRegel.BerechneUndSetzeTeilstreckenWärmeVerlustUndAusgangsTemperatur(
                    teilstrecke, teilstreckenTypSpezifischeOptionen, betriebsFall);
            }
        }
    }

    /// <summary>
    /// Adds up one water stream per section, built from its volume flow and outlet temperature,
    /// starting from an empty water stream, and returns the temperature of the combined stream.
    /// Both values must be set, because of the null-forgiving Value access.
    /// </summary>
    internal Temperatur BerechneTeilstreckenAusgangsMischTemperatur(
        IEnumerable<TrinkwasserTeilstrecke> teilstrecken, BetriebsFall betriebsFall) {
        var volumenstromMischung = new Fluidstrom(Wasser.Fluid);
        foreach (var ts in teilstrecken) {
            volumenstromMischung += new Fluidstrom(Wasser.Fluid,
                ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom!.Value,
                ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().AusgangsTemperatur!.Value);
        }
        return volumenstromMischung.Temperatur;
    }
}
