/*
 * Gives a product a lookup of the distance between two of its connections, returning a nullable
 * Länge.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData
{
    public interface IProduktMitAnschlussAbständen : IProdukt
    {
        Länge? TryGetAbstand(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2);
    }
}
