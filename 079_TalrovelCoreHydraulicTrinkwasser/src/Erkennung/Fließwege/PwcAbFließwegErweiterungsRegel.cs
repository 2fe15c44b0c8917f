/*
 * Extends cold-water flow paths by the circulation chains that lead backward from where each path
 * ends. Paths of other media pass through unchanged. For a cold-water path, the single section
 * leaving its downstream end node must be a circulation section, and a depth-first walk against
 * the flow collects every chain of incoming circulation sections from it. Each chain yields one
 * new path made of the original sections followed by the chain, and a path without chains is
 * returned as it was.
 */
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Fließwege;
public class PwcAbFließwegErweiterungsRegel
{
    /// <summary>
    /// Runs lazily as the result is enumerated; Last needs a non-empty path, and the cast needs
    /// drinking-water sections.
    /// </summary>
    internal IEnumerable<GesamtFließweg> ErweiterePwcAbFließwege(
        IEnumerable<GesamtFließweg> fließwege)
    {
        foreach (var fw in fließwege)
        {
            if (fw.Medium != Common.Domaintypes.Hydraulik.Medium.TrinkwasserKaltVorlauf)
            {
                yield return fw;
            }
            else
            {
                IEnumerable<TrinkwasserTeilstrecke> trTeilstrecken = fw.Teilstrecken.Cast<TrinkwasserTeilstrecke>();

                // 1. Suche nach der ersten abgehenden PWCC-Teilstrecke
                TrinkwasserTeilstrecke? pwccTeilstrecke = FindFirstPwccTeilstrecke(trTeilstrecken.Last());

                // 2. Suche ab der gefundenen PWCC-Teilstrecke den Pfad zum PWC hin; ggf.
                //    bilde mehrere GesamtFließwege
                TrinkwasserTeilstreckenKette[] vorlaufTeilstreckeKetten = SucheVerbindungsTeilstreckenKetten(
                    pwccTeilstrecke).ToArray();

                if (vorlaufTeilstreckeKetten.Any())
                {
                    foreach (TrinkwasserTeilstreckenKette tsKette in vorlaufTeilstreckeKetten)
                    {
                        // Every path built from one cold-water path keeps the id of that path's
                        // last section.
                        yield return new GesamtFließweg(
                            fw.Teilstrecken.Concat(tsKette.Teilstrecken),
                            fw.Teilstrecken.Last().TeilstreckenId);
                    }
                }
                else
                {
                    yield return fw;
                }
            }
        }
    }

    /// <summary>
    /// "Backward"-Such 
    /// </summary>
    private TrinkwasserTeilstrecke? FindFirstPwccTeilstrecke(TrinkwasserTeilstrecke teilstrecke)
    {
        // The downstream end: the end node in design direction, else the start node.
        ITeilstreckenNode sharedNode = teilstrecke.AuslegungsFließrichtung == Fließrichtung.Auslegungsrichtung
            ? teilstrecke.EndNode
            : teilstrecke.StartNode;

        TrinkwasserTeilstrecke[] abgehendeTeilstrecken = sharedNode.Teilstrecken
            .Cast<TrinkwasserTeilstrecke>()
            .Where(ts => GetAusgangsNode(ts) == sharedNode).ToArray();

        // No leaving section, or several, gives no start and thus no chain.
        if (abgehendeTeilstrecken.Length != 1)
        {
            return default;
        }

        TrinkwasserTeilstrecke? pwccTeilstrecke = abgehendeTeilstrecken[0];
        if (pwccTeilstrecke is null || pwccTeilstrecke.Medium != Common.Domaintypes.Hydraulik.Medium.TrinkwasserZirkulation)
        {
            return default;
        }

        return pwccTeilstrecke;
    }

    private IEnumerable<TrinkwasserTeilstreckenKette> SucheVerbindungsTeilstreckenKetten(
        TrinkwasserTeilstrecke? startTeilstrecke)
    {
        if (startTeilstrecke == default) 
        {
            yield break;
        }
        // alle aktuell in der Suche vom Start aus erreichen Kanten
        Stack<List<TrinkwasserTeilstrecke>> paths = new();

        // Each stack entry is one partial chain. One incoming section extends the list in place,
        // while several each get a copy so branches share no list. Example: from P with incoming A
        // and B, [P, A] and [P, B] are pushed and [P, B] is finished first.
        paths.Push(new List<TrinkwasserTeilstrecke> { startTeilstrecke });

        while (paths.Any())
        {
            List<TrinkwasserTeilstrecke> path = paths.Pop();

            TrinkwasserTeilstrecke[] eingehendeTeilstrecken = path.Last().AuslegungsFall.EingehendeTeilstrecken
                .Cast<TrinkwasserTeilstrecke>()
                .Where(ts => ts.Medium == Common.Domaintypes.Hydraulik.Medium.TrinkwasserZirkulation)
                .ToArray();

            // A chain ends where no circulation section comes in.
            if (eingehendeTeilstrecken.Length == 0)
            {
                yield return new TrinkwasserTeilstreckenKette(path);
            }
            else if (eingehendeTeilstrecken.Length == 1)
            {
                path.Add(eingehendeTeilstrecken[0]);
                paths.Push(path);
            }
            else
            {
                foreach (TrinkwasserTeilstrecke ts in eingehendeTeilstrecken)
                {
                    var neuerPfad = new List<TrinkwasserTeilstrecke>(path);
                    neuerPfad.Add(ts);
                    paths.Push(neuerPfad);

                }
            }
        }
    }

    /// <summary>
    /// The node the section's flow starts from: the start node in design direction, else the end
    /// node.
    /// </summary>
    private ITeilstreckenNode GetAusgangsNode(Teilstrecke ts)
    {
        if (ts.AuslegungsFließrichtung == Talrovel.Core.PipeNetwork.Model.Bauteile.Fließrichtung.Auslegungsrichtung)
        {
            return ts.StartNode;
        }
        return ts.EndNode;
    }

}
