/*
 * Adds two named connections, Anschluss1 and Anschluss2, to a product with connections.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    public interface IBauteilMitZweiAnschlüssen:IProduktMitAnschlüssen
    {
        IGeometrieAnschlussDaten Anschluss1 { get; }

        IGeometrieAnschlussDaten Anschluss2 { get; }
    }
}
