/*
 * Holds the name and article number that every product model in these sheets inherits.
 */
namespace Talrovel.Material.TechnicalData.Model
{
    public class ProduktDaten
    {
        public string Bezeichnung { get; set; }

        public string Artikelnummer { get; set; }
    }
}
