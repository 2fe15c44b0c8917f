/*
 * Exposes a read-only, nullable PumpenVolumenstrom, where null means the implementer holds no
 * value.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage
{
    public interface IHatHebeAnlagenVolumenstrom
    {
        Volumenstrom? PumpenVolumenstrom { get; }
    }
}
