using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Übergeordnetes Interface für Formstücke (Rohrverbindungsteile) bei Rohrleitungssystemen
    /// z.B. Bögen oder Hydraulikweichen
    /// </summary>
    public partial interface IFormstück : IRohrSystemProdukt, IProduktMitAnschlüssen
    {
    }
}
