/*
 * Exposes a nullable, settable Länge named BerechneteAusgangsHöhe, where null means no value is
 * held.
 */
using Talrovel.Common.Domaintypes.Geometrie;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface IEinbauteilHatBerechneteAusgangsHöhe
    {
        Länge? BerechneteAusgangsHöhe { get; set; }
    }
}
