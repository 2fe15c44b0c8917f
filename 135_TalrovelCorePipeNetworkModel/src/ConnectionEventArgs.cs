/*
 * Event data pairing one connection with its network node; the other connections are found by
 * removing that connection from the node's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.PipeNetwork.Model
{
    public class ConnectionEventArgs : EventArgs
    {
        public IEnumerable<Bauteile.Anschluss> AndereAnschlüsse
        {
            // Recomputed from the node's current list on each read; Except also drops duplicates.
            get { return Node.Anschlüsse.Except(new[] {Anschluss}); }
        }

        public Bauteile.Anschluss Anschluss { get; private set; }
        public NetworkNode Node { get; private set; }

        public ConnectionEventArgs(Bauteile.Anschluss anschluss, NetworkNode node)
        {
            Anschluss = anschluss;
            Node = node;
        }
    }
}
