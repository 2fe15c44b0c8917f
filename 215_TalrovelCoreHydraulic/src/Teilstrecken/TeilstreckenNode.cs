/*
 * Records which sections meet at a node. Add keeps each section at most once by checking the list
 * first, Remove drops one entry, and Teilstrecken exposes the list for reading only.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    /// <summary>
    /// Knoten, an dem Teilstrecken zusammentreffen.
    /// </summary>
    [Serializable]
    public class TeilstreckenNode : ITeilstreckenNode
    {
        private readonly List<Teilstrecke> _teilstrecken = new List<Teilstrecke>();

        public TeilstreckenNode(string id = null)
        {
            Id = id;
        }

        public IEnumerable<Teilstrecke> Teilstrecken => _teilstrecken;

        public string Id { get; set; }

        public void Add(Teilstrecke teilstrecke)
        {
            // Contains relies on the section's equality, so adding the same section twice leaves
            // one entry.
            if (!_teilstrecken.Contains(teilstrecke))
                _teilstrecken.Add(teilstrecke);
        }

        public override string ToString() => "Node " + Id;

        public void Remove(Teilstrecke teilstrecke)
        {
            _teilstrecken.Remove(teilstrecke);
        }
    }
}
