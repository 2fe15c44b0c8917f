using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;

/// <summary>
/// Captures the cross fittings of a drainage network in place, as the T-piece rule does for
/// three pipes: every node where four connections meet gets a generated cross fitting, and
/// generated crosses no longer joined to four parts are removed.
/// </summary>
public class AbwasserKreuzstückErfassungsRegel
{
    public void Execute(IMutablePipeNetwork network)
    {
        foreach (var kreuzstück in network.Bauteile.OfType<AbwasserKreuzstück>()
                     .Where(bauteil => bauteil.IstGeneriertesBauteil && bauteil.AngeschlosseneBauteile.Count() != 4).ToArray())
        {
            network.RemoveBauteil(kreuzstück);
        }

        foreach (var kreuzung in network.Nodes.Where(node => node.Anschlüsse.Count() == 4).ToArray())
        {
            var anschlüsse = kreuzung.Anschlüsse.ToArray();

            foreach (var anschluss in anschlüsse)
            {
                anschluss.Disconnect();
            }

            // The id is built from the four parts connected to it, so the same crossing gets the
            // same id again.
            var kreuzstück = new AbwasserKreuzstück
            {
                ObjectId = "kst-" + string.Join("-", anschlüsse.Select(a => a.Einbauteil.HauptBauteil.ObjectId))
            };
            network.AddObject(kreuzstück, Enumerable.Range(1, 4).Select(i => kreuzung.NodeId + "_" + i).ToArray());

            foreach (var a in kreuzstück.Anschlüsse)
            {
                a.Node.Position = kreuzung.Position;
                a.Node.Medium = Medium.Hauptleitung;
            }

            // The fitting's connections are matched to the former crossing's connections by
            // position, and each segment takes the medium of the pipe it connects to.
            var segmente = kreuzstück.Einbauteile.ToArray();
            for (var i = 0; i < anschlüsse.Length; i++)
            {
                anschlüsse[i].ConnectTo(kreuzstück.Anschlüsse[i].Node);
                segmente[i].Medium = anschlüsse[i].Medium;
            }
        }

        network.DeleteUnusedNodes();

        foreach (var kreuzstück in network.Bauteile.OfType<AbwasserKreuzstück>())
        {
            kreuzstück.BestimmeAbzweige();
        }
    }
}
