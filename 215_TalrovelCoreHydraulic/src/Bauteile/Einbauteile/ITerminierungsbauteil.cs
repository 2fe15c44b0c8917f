/*
 * Product component that reports a nullable nominal size for its product.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface ITerminierungsBauteil : IBauteilMitProdukt      
    {
        int? ProduktNennweite { get; }
    }
}
