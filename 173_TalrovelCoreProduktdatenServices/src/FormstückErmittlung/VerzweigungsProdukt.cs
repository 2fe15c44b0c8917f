using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;

// ReSharper disable CheckNamespace
namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Verzweigungsbauteil-Produkt
    /// </summary>
    public class VerzweigungsProdukt : IVerzweigungsProdukt
    {
        /// <summary>
        /// Produkt
        /// </summary>
        public IVerzweigungsStück Produkt
        {
            // Null on the failure result returned when no piece fits.
            get;
            set;
        }

        /// <summary>
        /// Fehlernachricht
        /// </summary>
        public InvalidProductDataException Exception
        {
            // Set only when no suitable piece was found. Callers must check this before using the
            // connections.
            get;
            set;
        }

        /// <summary>
        /// Geometriebeschreibung des Durchgangs nach 1
        /// </summary>
        public IGeometrieAnschlussDaten VerzweigungsAnschluss1
        {
            // Can be the product's TdNach connection when the through-run was swapped to suit the
            // pipes.
            get;
            set;
        }

        /// <summary>
        /// Geometriebeschreibung des Durchgangs nach 2
        /// </summary>
        public IGeometrieAnschlussDaten VerzweigungsAnschluss2
        {
            get;
            set;
        }

        /// <summary>
        /// Geometriebeschreibung des Abzweigrohr
        /// </summary>
        public IGeometrieAnschlussDaten VerzweigungsAnschlussAbzweig
        {
            get;
            set;
        }
    }
}
