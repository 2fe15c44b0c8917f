using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Interface für Verzweigungsstücke (Rohrverzweigungen)
    /// </summary>
    public interface IVerzweigungsStück : IFormstück
    {
        /// <summary>
        /// Gibt den Verzweigungsbauteiltyp wie z.b. Alpha- oder Beta-Verzweigung an
        /// </summary>
        VerzweigungsBauteilTyp VerzweigungsBauteilTyp { get; }

        /// <summary>
        /// Gibt die Verzweigungsanschlussdaten an
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungAnschlussTdVon { get; }

        /// <summary>
        /// Gibt die Verzweigungsanschlussdaten an
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungAnschlussTdNach { get; }

        /// <summary>
        /// Gibt die Verzweigungsanschlussdaten an
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungAnschlussAbzweig { get; }

        /// <summary>
        /// Gibt an ob der Abzweig einen Innenradius hat
        /// </summary>
        bool HatAbzweigInnenradius { get; }

        /// <summary>
        /// Gibt den Abzweigwinkel an
        /// </summary>
        Winkel AbzweigWinkel { get; }
    }
}
