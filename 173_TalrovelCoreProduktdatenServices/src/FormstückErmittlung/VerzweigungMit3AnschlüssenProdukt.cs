/*
 * Narrows the inherited Produkt to ITformStück. The getter casts the base value and throws
 * InvalidCastException if it holds another type, and the setter stores it unchanged.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    public class VerzweigungMit3AnschlüssenProdukt : VerzweigungsProdukt, IVerzweigungMit3AnschlüssenProdukt
    {
        public new ITformStück Produkt
        {
            get
            {
                return (ITformStück)base.Produkt;
            }
            set
            {
                base.Produkt = value;
            }
        }
    }
}
