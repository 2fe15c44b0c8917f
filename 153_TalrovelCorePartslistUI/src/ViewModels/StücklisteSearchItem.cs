/*
 * Takes the manufacturer, article number and designation of a parts-list row at construction and
 * joins them with spaces into SearchPath, which ToString returns for text search.
 */
namespace Talrovel.Core.Partslist.UI.ViewModels
{
    public class StücklisteSearchItem
    {
        public string Hersteller { get; }
        public string Artikelnummer { get; }
        public string Bezeichnung { get; }
        public string SearchPath { get; }

        public StücklisteSearchItem(StückViewModel viewModel)
        {
            Hersteller = viewModel.Hersteller;
            Artikelnummer = viewModel.Artikelnummer;
            Bezeichnung = viewModel.KumulierteStücke.Stück.ArtikelBezeichnung;
            SearchPath = Hersteller + " " + Artikelnummer + " " + Bezeichnung;
        }

        public override string ToString()
        {
            return SearchPath;
        }
    }
}
