/*
 * Provides an optional maximum flushing volume for the hot drinking-water side.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    public interface IMaximalesSpülvolumenPwh
    {
        Volumen? MaximalesSpülvolumenPwh { get; }
    }
}
