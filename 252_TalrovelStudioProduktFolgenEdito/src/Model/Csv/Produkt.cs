/*
 * Plain data record for one product row: four string properties and one integer count, all freely
 * settable.
 */
namespace Talrovel.Studio.ProduktFolgenEditor.Model.Csv
{
    public class Produkt
    {
        public string Hersteller { get; set; }
        public string Bezeichnung { get; set; }
        public string Artikelnummer { get; set; }
        public int Anzahl { get; set; }
        public string Einheit { get; set; }
    }
}
