using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.Exceptions;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Interface für Produkte mit mehreren Anschlüssen wie z.b. Hydraulikweiche
    /// </summary>
    public interface IVerzweigungsProdukt
    {
        /// <summary>
        /// Gibt die Produkttypen an
        /// </summary>
        IVerzweigungsStück Produkt { get; }

        /// <summary>
        /// Gibt die Produktausnahmen an
        /// </summary>
        InvalidProductDataException Exception { get; }

        /// <summary>
        /// Gibt die Verzweigungsanschlussdaten an
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungsAnschluss1
        {
            // Connection on the through side matched to the first pipe.
            get;
        }

        /// <summary>
        /// Gibt die Verzweigungsanschlussdaten an
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungsAnschluss2
        {
            // Connection on the through side matched to the second pipe.
            get;
        }

        /// <summary>
        /// Gibt die Verzweigungsanschlussdaten an
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungsAnschlussAbzweig
        {
            // Connection matched to the branch pipe; the Exception property carries the product
            // data error found while matching, if there was one.
            get;
        }
    }
}
