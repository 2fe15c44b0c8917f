using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.SanitärObjekte
{
    /// <summary>
    /// Interface für sanitäre Objekte
    /// wird für Entwässerungsobjekte benötigt
    /// </summary>
    public interface ISanitärObjekt : IProduktMitAnschlüssen
    {
        /// <summary>
        /// Art des sanitären Objekts
        /// </summary>
        string SanitärObjektTyp { get; }
        /// <summary>
        /// Abflusswert des sanitären Objekts
        /// </summary>
        Volumenstrom Du { get; }
        /// <summary>
        /// Gibt die Abwasseranschlussdaten an
        /// </summary>
        IGeometrieAnschlussDaten AbwasserAnschluss { get; }
    }
}
