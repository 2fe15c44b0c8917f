/*
 * Contract for network segments that accept an actual return temperature, which may be null.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

public interface IIstRücklaufTemperaturBestimmendesSegment : IRohrnetzBauteil
{
    void SetRücklaufTemperatur(Temperatur? rücklaufTemperatur);
}
