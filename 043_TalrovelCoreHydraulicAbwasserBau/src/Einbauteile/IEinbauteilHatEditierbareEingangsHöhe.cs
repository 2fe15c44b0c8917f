/*
 * Exposes a nullable, settable Länge named FestgelegteEingangsHöhe, where null means none is set.
 */
using Talrovel.Common.Domaintypes.Geometrie;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface IEinbauteilHatEditierbareEingangsHöhe
    {
        Länge? FestgelegteEingangsHöhe { get; set; }
    }
}
