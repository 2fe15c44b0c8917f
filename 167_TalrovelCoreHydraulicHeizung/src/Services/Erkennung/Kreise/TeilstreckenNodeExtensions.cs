/*
 * Returns the node at the other end of a Teilstrecke from the given node; a node that is neither
 * end yields the StartNode.
 */
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Kreise
{
    public static class TeilstreckenNodeExtensions
    {
        public static ITeilstreckenNode GetAnderenKnoten(this ITeilstreckenNode knoten, FluidTeilstrecke teilstrecke)
        {
            return knoten != teilstrecke.StartNode ? teilstrecke.StartNode : teilstrecke.EndNode;
        }
    }
}
