/*
 * Provides an optional maximum flushing volume for the cold drinking-water side.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public interface IMaximalesSpülvolumenPwc
    {
        Volumen? MaximalesSpülvolumenPwc { get; }
    }
}
