using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken
{
    public partial class DruckentwässerungsTeilstrecke
    {
        /// <summary>
        /// The transition from pressure to partly filled flow on the shared end section of a pressure
        /// drainage system that drains into a following system (209's TeilfüllungsÜbergangErmittlungsRegel);
        /// null on every other section.
        /// </summary>
        public TeilfüllungsÜbergang TeilfüllungsÜbergang { get; set; }
    }
}
