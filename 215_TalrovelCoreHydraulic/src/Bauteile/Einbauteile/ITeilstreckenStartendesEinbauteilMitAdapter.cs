/*
 * Section-starting component that also exposes the connection linking it to its section.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface ITeilstreckenStartendesEinbauteilMitAdapter : ITeilstreckenStartendesBauteil
    {
        Anschluss TeilstreckenVerbindungsAnschluss { get; }
    }
}
