/*
 * Describes a selected component by ID, handle and connections; SmartPipeService handles each of
 * its connections separately.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.SmartPipe.Model
{
    public class SpComponent
    {
        public SpComponent(IEnumerable<SpConnection> connections, string componentId, string handle)
        {
            ComponentId = componentId;
            // ToArray enumerates the input once and snapshots it, so later changes to the source
            // sequence do not reach Connections.
            Connections = connections.ToArray();
            Handle = handle;
        }

        public string ComponentId { get; }
        public string Handle { get; }

        public IReadOnlyCollection<SpConnection> Connections { get; }
    }
}
