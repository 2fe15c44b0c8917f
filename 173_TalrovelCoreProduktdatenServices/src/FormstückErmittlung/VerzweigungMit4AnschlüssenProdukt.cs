/*
 * Adds a second branch connection to VerzweigungsProdukt, kept as a plain settable auto-property
 * with no checks.
 */
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    public class VerzweigungMit4AnschlüssenProdukt : VerzweigungsProdukt, IVerzweigungMit4AnschlüssenProdukt
    {
        public IGeometrieAnschlussDaten VerzweigungsAnschlussAbzweig2 
        { 
            get; 
            set; 
        }
    }
}
