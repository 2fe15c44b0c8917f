/*
 * Offers the read-only, nullable lengths Deckelhöhe and RohrSohlenHöhe, leaving it to implementers
 * how and whether they get values.
 */
using Talrovel.Common.Domaintypes.Geometrie;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface IEinbauteilHatRohrSohlenUndDeckelHöhe
    {
        Länge? Deckelhöhe { get; }

        Länge? RohrSohlenHöhe { get; }
    }
}
