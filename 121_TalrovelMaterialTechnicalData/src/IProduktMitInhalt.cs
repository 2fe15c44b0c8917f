using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// Repräsentiert ein Produkt welches einem Inhalt besitzt.
    /// </summary>
    public interface IProduktMitInhalt
    {
        /// <summary>
        /// Wasserinhalt.
        /// </summary>
        Volumen GetInhalt(Medium? medium = null);
    }
}
