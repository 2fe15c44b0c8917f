using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung;

public partial class FK5_ValidierungsRegel
{
    /// <summary>
    /// A section of the component is incoming when no other section of the same component feeds
    /// into it, i.e. the flow enters the component through it.
    /// </summary>
    private static bool IstEingehendeTeilstrecke<TTeilstrecke>(Teilstrecke teilstrecke, IEnumerable<TTeilstrecke> bauteilTeilstrecken)
        where TTeilstrecke : Teilstrecke
    {
        return !teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Any(ts => !ReferenceEquals(ts, teilstrecke) && bauteilTeilstrecken.Contains(ts));
    }
}
