/*
 * Each entry ties the Produktfolge to one group: Load places it there by Order, and saving
 * rewrites Order as its list position.
 */
namespace Talrovel.Material.ProductSeries.Model.Produktfolgen.Persistence
{
    // ProduktfolgenInfo enthält die Information zur Sortierung innerhalb einer angezeigten Gruppe
    // gleichen Produktfolge kann auf verschiedenste Sorten eingesetzt werden dementsprechend können auch mehrere ProduktfolgenInfos vorhanden sein.
    public class ProdukfolgenInfo
    {
        public string ProduktfolgenGruppenId { get; set; }
        public int Order { get; set; }

        
    }}
