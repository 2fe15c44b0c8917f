/*
 * Exposes the description and Datanorm link of one product for display. Each read goes to the
 * wrapped product and nothing is cached.
 */
using Talrovel.Material.TechnicalData;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    public class FacetErgebnisViewModel : ViewModelBase
    {
        private readonly IProdukt _produkt;

        public FacetErgebnisViewModel(IProdukt produkt)
        {
            _produkt = produkt;
        }

        public string Description => _produkt.Beschreibung;
        public Common.Domaintypes.DatanormLink DatanormLink => _produkt.DatanormLink;
    }
}
