/*
 * Section-ending component that also exposes the connection linking it to its section.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface ITeilstreckenBeendendesEinbauteilMitAdapter : ITeilstreckenBeendendesBauteil
    {
        Anschluss TeilstreckenVerbindungsAnschluss { get; }
    }
}
