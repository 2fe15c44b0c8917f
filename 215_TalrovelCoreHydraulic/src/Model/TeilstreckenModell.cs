using System;
using System.Collections.Generic;
using System.Linq;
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
        // Held as arrays: the persistence map (PinkMapBuilder) takes no IEnumerable fields.
        private Teilstrecke[] _alleTeilstrecken = Array.Empty<Teilstrecke>();
        private IFließweg[] _gesamtFließwege = Array.Empty<GesamtFließweg>();
        private Fließweg[] _fließwege = Array.Empty<Fließweg>();

        public IEnumerable<Teilstrecke> AlleTeilstrecken { get => _alleTeilstrecken; set => _alleTeilstrecken = value?.ToArray(); }

        public IEnumerable<IFließweg> GesamtFließwege { get => _gesamtFließwege; set => _gesamtFließwege = value?.ToArray(); }

        public IEnumerable<Fließweg> Fließwege { get => _fließwege; set => _fließwege = value?.ToArray(); }

        /// <summary>
        /// True when the network was drawn as a schematic rather than in plan.
        /// </summary>
        public bool IsNetworkSourceSchematicDrawing { get; set; }
    }
}
