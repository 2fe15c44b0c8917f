/*
 * Finds ventilation chains in a network of pipe sections. Sections holding a LüftungsStartBauteil
 * seed start chains, which follow air sections up to the first wastewater branch. From the last
 * section of each start chain, a second walk continues through air and wastewater sections. Both
 * walks recurse node by node and keep a set of visited sections, entering an air section only if
 * it is not yet in the set. Each walk sets the design flow direction of every air section it
 * enters, and each chain lists its sections from the start section outward.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;

using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

public class LüftungsFließwegeErkennungsRegel
{
    public IEnumerable<ITeilstreckenKette> ErkenneLüftungsFließwege(IEnumerable<Teilstrecke> teilstrecken)
    {
        // Start chains are built first and all their sections seed the visited set, so the onward
        // walk never re-enters an air section already covered by a start chain.
        var startKetten = ErkenneLüftungsStartKetten(teilstrecken.Where(ts => ts.Bauteile.OfType<LüftungsStartBauteil>().Any()).ToArray()).ToArray();
        HashSet<Teilstrecke> bereitsBesuchteLüftungsTeilstrecken = new(startKetten.SelectMany(k => k.Teilstrecken).Distinct());

        List<ITeilstreckenKette> lüftungsKetten = [];

        foreach (var startKette in startKetten)
        {
            var startTeilstrecke = startKette.Teilstrecken.Last();

            var abgehendeLüftungsfließwegKetten = ErkenneAbgehendeTeilstreckenKetten(startTeilstrecke, startTeilstrecke.GetAusgangsKnoten(), bereitsBesuchteLüftungsTeilstrecken, true);

            // Every onward chain already begins with startTeilstrecke, so only the start chain's
            // sections before it are prepended; this avoids listing it twice.
            var l = abgehendeLüftungsfließwegKetten.Select(tk => new TeilstreckenKette(startKette.Teilstrecken.TakeWhile(ts => ts != startTeilstrecke).Concat(tk.Teilstrecken)));

            lüftungsKetten.AddRange(l);
        }

        return lüftungsKetten;
    }

    /// <summary>
    /// The visited set is shared across all start sections, so a section reached from one start is
    /// not walked again from a later one. Each start's chains are sorted by summed length; for
    /// example, lengths 3 and 5 put the 3 chain first.
    /// </summary>
    public static IEnumerable<ITeilstreckenKette> ErkenneLüftungsStartKetten(IEnumerable<Teilstrecke> startTeilstrecken)
    {
        HashSet<Teilstrecke> bereitsBesuchteLüftungsTeilstrecken = [];
        List<ITeilstreckenKette> startLüftungsKetten = [];

        foreach (var startTeilstrecke in startTeilstrecken)
        {
            var ketten = ErkenneLüftungsKettenBisZumErstenAbwasserAbzweig(startTeilstrecke, startTeilstrecke.GetAusgangsKnoten(), bereitsBesuchteLüftungsTeilstrecken)
                .OrderBy(k => k.Teilstrecken.Sum(ts => ts.Länge))
                .ToArray();

            startLüftungsKetten.AddRange(ketten);
        }

        return startLüftungsKetten;
    }

    /// <summary>
    /// The chain ends at the current section when there is no air continuation. If every air
    /// candidate was already visited, no chain is returned for this branch; otherwise each result
    /// is prefixed with the current section.
    /// </summary>
    private static IEnumerable<ITeilstreckenKette> ErkenneLüftungsKettenBisZumErstenAbwasserAbzweig(Teilstrecke aktuelleTeilstrecke, ITeilstreckenNode ausgangsKnoten, ISet<Teilstrecke> bereitsBesuchteLüftungsTeilstrecken)
    {
        var abgehendeTeilstreckenMöglicheAmAusgangsKnoten = TryGetLüftungsAmAusgangFallsKeineAbgehendeAbwasserTeilstrecken(aktuelleTeilstrecke).ToArray();
        if (abgehendeTeilstreckenMöglicheAmAusgangsKnoten.Length == 0)
        {
            return new ITeilstreckenKette[] { new TeilstreckenKette([aktuelleTeilstrecke]) };
        }

        List<ITeilstreckenKette> lüftungsKetten = [];

        foreach (var ack in abgehendeTeilstreckenMöglicheAmAusgangsKnoten)
        {
            ITeilstreckenNode restAus = ack.StartNode == ausgangsKnoten ? ack.EndNode : ack.StartNode;

            if (!bereitsBesuchteLüftungsTeilstrecken.Contains(ack))
            {
                bereitsBesuchteLüftungsTeilstrecken.Add(ack);

                // The direction points from the far node toward the shared node: if ack runs from
                // far node B to shared node A, it becomes VonStartNachEnde.
                var fließrichtung = ack.StartNode == restAus
                    ? Fließrichtung.VonStartNachEnde
                    : Fließrichtung.VonEndeNachStart;

                ack.AuslegungsFließrichtung = fließrichtung;
                ack.AuslegungsFall.Fließrichtung = fließrichtung;

                lüftungsKetten.AddRange(
                    ErkenneLüftungsKettenBisZumErstenAbwasserAbzweig(ack, restAus, bereitsBesuchteLüftungsTeilstrecken));
            }
        }

        return ErweitereKettenUmStartTeilstrecke(aktuelleTeilstrecke, lüftungsKetten);
    }


    /// <summary>
    /// Returns the air sections at the current section's outlet node. It returns nothing when the
    /// node has no other section, or when a wastewater-collecting section there is an outgoing
    /// section of the current design case.
    /// </summary>
    public static IEnumerable<Teilstrecke> TryGetLüftungsAmAusgangFallsKeineAbgehendeAbwasserTeilstrecken(Teilstrecke aktuelleTeilstrecke)
    {
        var abgehendeTeilstreckenMöglicheAmAusgangsKnoten = aktuelleTeilstrecke
            .GetAusgangsKnoten()
            .Teilstrecken
            .Except(new[] { aktuelleTeilstrecke })
            .ToArray();

        var ackAbwasser = abgehendeTeilstreckenMöglicheAmAusgangsKnoten.Where(ts => ts.Medium.IstAbwasserSammelMedium() && aktuelleTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(ts)).ToArray();
        if (abgehendeTeilstreckenMöglicheAmAusgangsKnoten.Length == 0
            || ackAbwasser.Any())
        {
            return [];
        }
        return abgehendeTeilstreckenMöglicheAmAusgangsKnoten.Where(ts => ts.Medium == Medium.Luft).ToArray();
    }

    /// <summary>
    /// With verfolgeLüftungsAbzweig true, a wastewater section that is reached is followed further
    /// as part of the chain. With false, the chain ends by appending the wastewater path downstream
    /// of it.
    /// </summary>
    private IEnumerable<ITeilstreckenKette> ErkenneAbgehendeTeilstreckenKetten(Teilstrecke aktuelleTeilstrecke, ITeilstreckenNode ausgangsKnoten, ISet<Teilstrecke> bereitsBesuchteLüftungsTeilstrecken, bool verfolgeLüftungsAbzweig)
    {
        var abgehendeTeilstreckenMöglicheAmAusgangsKnoten = ausgangsKnoten.Teilstrecken.Except(new[] { aktuelleTeilstrecke }).ToArray();
        if (!abgehendeTeilstreckenMöglicheAmAusgangsKnoten.Any())
        {
            return new ITeilstreckenKette[] { new TeilstreckenKette([aktuelleTeilstrecke]) };
        }


        // A lifting-station segment ends the walk: a pressure-pipe segment yields no chain, and
        // any other segment yields a chain ending here.
        if (aktuelleTeilstrecke.Einbauteile.OfType<IAbwasserHebeAnlagenSegment>().FirstOrDefault() is { } hebeAnlagenSegment)
        {
            if (hebeAnlagenSegment.IstDruckleitungsSegment)
            {
                return [];
            }
            return new ITeilstreckenKette[] { new TeilstreckenKette([aktuelleTeilstrecke]) };
        }

        List<ITeilstreckenKette> lüftungsKetten = [];

        var ackLüftung = abgehendeTeilstreckenMöglicheAmAusgangsKnoten.Where(ts => ts.Medium == Medium.Luft).ToArray();

        var ackAbwasser = abgehendeTeilstreckenMöglicheAmAusgangsKnoten.Where(ts => ts.Medium.IstAbwasserSammelMedium() && aktuelleTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(ts)).ToArray();
        // Only air sections and wastewater sections that are outgoing in the design case are kept,
        // with air first. This lets a visited air section clear the flag below before any
        // wastewater candidate is handled.
        abgehendeTeilstreckenMöglicheAmAusgangsKnoten = ackLüftung.Concat(ackAbwasser).ToArray();

        foreach (var ack in abgehendeTeilstreckenMöglicheAmAusgangsKnoten)
        {
            ITeilstreckenNode restAus = ack.StartNode == ausgangsKnoten ? ack.EndNode : ack.StartNode;

            if (ack.Medium.IstAbwasserSammelMedium())
            {
                // Ende der Lüftungsleitung
                if (verfolgeLüftungsAbzweig == false)
                {
                    var restlicheTeilstrecken = ErmittleRestlicheAbwasserTeilstrecken(ack);
                    lüftungsKetten.Add(new TeilstreckenKette(restlicheTeilstrecken));
                    continue;
                }

                // Hänge die Lüftungsteilstrecken(!) an die abgehenden Abwasserleitungsketten.
                lüftungsKetten.AddRange(ErkenneAbgehendeTeilstreckenKetten(ack, restAus, bereitsBesuchteLüftungsTeilstrecken, verfolgeLüftungsAbzweig: true));

                continue;
            }
            else if (bereitsBesuchteLüftungsTeilstrecken.Contains(ack) == false)
            {
                var fließrichtung = ack.StartNode == restAus
                    ? Fließrichtung.VonStartNachEnde
                    : Fließrichtung.VonEndeNachStart;

                bereitsBesuchteLüftungsTeilstrecken.Add(ack);

                ack.AuslegungsFließrichtung = fließrichtung;
                ack.AuslegungsFall.Fließrichtung = fließrichtung;

                // Branch following continues only if there is no wastewater candidate at this
                // node.
                bool restlicheTeilstreckenTesten = verfolgeLüftungsAbzweig && ackAbwasser.Length == 0;

                lüftungsKetten.AddRange(
                    ErkenneAbgehendeTeilstreckenKetten(ack, restAus, bereitsBesuchteLüftungsTeilstrecken, restlicheTeilstreckenTesten));
            }
            else
            {
                // Meeting an already visited air section stops branch following for the remaining
                // candidates, which then end at their wastewater path.
                verfolgeLüftungsAbzweig = false;
            }
        }

        return ErweitereKettenUmStartTeilstrecke(aktuelleTeilstrecke, lüftungsKetten);
    }

    /// <summary>
    /// Prepends the section to each chain, so an empty list stays empty and a dropped branch stays
    /// dropped.
    /// </summary>
    private static IEnumerable<ITeilstreckenKette> ErweitereKettenUmStartTeilstrecke(Teilstrecke startTeilstrecke, IEnumerable<ITeilstreckenKette> ketten)
    {
        var anfang = new[] { startTeilstrecke };
        return ketten.Select(tk => new TeilstreckenKette(anfang.Concat(tk.Teilstrecken)));
    }

    /// <summary>
    /// Follows the first wastewater-collecting outgoing section of each design case until none is
    /// left; for example, A then B then C gives [A, B, C].
    /// </summary>
    private IEnumerable<Teilstrecke> ErmittleRestlicheAbwasserTeilstrecken(Teilstrecke abgehendeTeilstrecke)
    {
        List<Teilstrecke> restlicheTeilstrecken = [abgehendeTeilstrecke];
        do
        {
            abgehendeTeilstrecke = abgehendeTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());
            if (abgehendeTeilstrecke != null)
            {
                restlicheTeilstrecken.Add(abgehendeTeilstrecke);
            }
        }
        while (abgehendeTeilstrecke != null);

        return restlicheTeilstrecken;
    }
}
