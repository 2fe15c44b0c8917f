/*
 * Result type for vacuum drainage segments that adds nothing to the base segment result.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Ergebnisse
{
    [System.Serializable]
    public class VakuumTeilstreckenErgebnis : TeilstreckenErgebnis
    {
    }
}
