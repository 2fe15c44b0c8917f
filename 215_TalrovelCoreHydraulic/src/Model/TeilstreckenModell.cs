using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Model
{
    /// <summary>
    /// The sections recognised in a pipe network and the flow paths through them, before design.
    /// The trades' recognition fills it and adds their own systems in subclasses.
    /// </summary>
    [Serializable]
    public partial class TeilstreckenModell
    {
        public IEnumerable<Teilstrecke> AlleTeilstrecken { get; set; } = Array.Empty<Teilstrecke>();

        public IEnumerable<IFließweg> GesamtFließwege { get; set; } = Array.Empty<GesamtFließweg>();

        public IEnumerable<Fließweg> Fließwege { get; set; } = Array.Empty<Fließweg>();

        /// <summary>
        /// True when the network was drawn as a schematic rather than in plan.
        /// </summary>
        public bool IsNetworkSourceSchematicDrawing { get; set; }
    }
}
