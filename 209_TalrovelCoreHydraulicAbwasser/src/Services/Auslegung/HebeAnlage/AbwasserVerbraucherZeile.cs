using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>One row of the fixtures that drain into a lifting plant: equal products with equal connection value.</summary>
    public class AbwasserVerbraucherZeile
    {
        public string Bezeichnung { get; set; }
        public int Anzahl { get; set; }
        public IProdukt Produkt { get; set; }
        public Volumenstrom AnschlussWert { get; set; }
    }
}
