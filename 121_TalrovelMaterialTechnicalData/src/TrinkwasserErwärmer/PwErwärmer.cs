/*
 * Declares a ZetaWert and a connection geometry for each of the Pwc, Pwh and Pwhc ports, plus
 * Vorlauf and Rücklauf connections.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    public interface IPwErwärmer : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IProduktMitInhalt
    {
        ZetaWert PwcZetaWert { get; }
        ZetaWert PwhZetaWert { get; }
        /// <summary>
        /// Only the Pwhc value is nullable, so it may be missing even though PwhcAnschluss is
        /// always declared.
        /// </summary>
        ZetaWert? PwhcZetaWert { get; }
        IGeometrieAnschlussDaten PwcAnschluss { get; }
        IGeometrieAnschlussDaten PwhAnschluss { get; }
        IGeometrieAnschlussDaten PwhcAnschluss { get; }
        IGeometrieAnschlussDaten VorlaufAnschluss { get; }
        IGeometrieAnschlussDaten RücklaufAnschluss { get; }
    }
}
