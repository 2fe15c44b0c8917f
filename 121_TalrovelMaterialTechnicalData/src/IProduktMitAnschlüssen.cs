using System.Collections.Generic;
using Talrovel.Material.TechnicalData.RohreFormstücke;


namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// Repräsentiert ein Produkt mit Anschlüssen.
    /// </summary>
    public interface IProduktMitAnschlüssen : IProdukt
    {
        /// <summary>
        /// Alle Anschlüsse des Produktes
        /// </summary>
        IEnumerable<IGeometrieAnschlussDaten> Anschlüsse { get; }
    }
}
