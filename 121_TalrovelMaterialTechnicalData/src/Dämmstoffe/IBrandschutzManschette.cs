/*
 * Declares a fire-protection collar product that has an inner diameter.
 */
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Material.TechnicalData.Dämmstoffe
{
    public interface IBrandschutzManschette : IProdukt
    {
        Durchmesser InnenDurchmesser { get; }
    }
}
