/*
 * Holds one row of a product sequence: the underlying ProduktfolgeItem plus display values that
 * callers fill in, such as manufacturer, name, Datanorm link, status and compatibility text.
 * Toggling Aktiv writes through to the item and immediately saves the owning component's active
 * group via the editor view model. The other settable properties only notify the UI.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    /// <summary>
    /// Viewmodel für einen Artikel.
    /// </summary>
    public class ArtikelViewModel : ViewModelBase
    {
        private bool? _isStatusOk;
        /// <summary>
        /// Editor view model shared by the rows; here it is used only to persist changes made
        /// through Aktiv.
        /// </summary>
        private readonly ProduktFolgenEditorViewModel _produktFolgenEditorViewModel;
        private string _kampatibel;

        /// <summary>
        /// The given ProduktFolgeViewModel must have a BauteilViewModel before Aktiv is set,
        /// because the setter reaches through it.
        /// </summary>
        public ArtikelViewModel(ProduktfolgeItem produktfolgeItem, ProduktFolgeViewModel produktFolgeViewModel, ProduktFolgenEditorViewModel produktFolgenEditorViewModel)
        {
            ProduktFolgeViewModel = produktFolgeViewModel;
            _produktFolgenEditorViewModel = produktFolgenEditorViewModel;
            ProduktfolgeItem = produktfolgeItem;
        }

        /// <summary>
        /// Die Produktfolgenzeile.
        /// </summary>
        public ProduktfolgeItem ProduktfolgeItem { get; }

        /// <summary>
        /// Produkt aktiv.
        /// </summary>
        public bool Aktiv
        {
            get => ProduktfolgeItem.IsEnabled;
            set
            {
                // Setting the same value again raises no notification and triggers no save.
                if (ProduktfolgeItem.IsEnabled != value)
                {
                    ProduktfolgeItem.IsEnabled = value;
                    OnPropertyChanged();
                    // Saves the whole active group of the component this sequence belongs to, not
                    // just this item, so every toggle is persisted at once.
                    _produktFolgenEditorViewModel.SaveProduktfolgenGruppe(ProduktFolgeViewModel.BauteilViewModel.AktiveProduktfolgenGruppe, false);
                }
            }
        }

        /// <summary>
        /// Der Hersteller.
        /// </summary>
        public string Hersteller { get; set; }

        /// <summary>
        /// Die Artikelnummer.
        /// </summary>
        public string Artikelnummer => DatanormLink.ArtikelId;

        /// <summary>
        /// Der Anzeigename.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Die Id.
        /// </summary>
        public DatanormLink DatanormLink { get; set; }

        /// <summary>
        /// Der Status.
        /// </summary>
        public bool? IsStatusOk
        {
            get => _isStatusOk;
            set
            {
                // Tri-state status: null is kept distinct from false, and only a real change
                // notifies.
                if (_isStatusOk != value)
                {
                    _isStatusOk = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Die Produktfolge, zu welcher der Artikel gehört.
        /// </summary>
        public ProduktFolgeViewModel ProduktFolgeViewModel { get; }

        public string Kampatibel
        {
            get => _kampatibel;
            set
            {
                // Notifies only when the text actually changes.
                if (value != _kampatibel)
                {
                    _kampatibel = value;
                    OnPropertyChanged();
                }
            }
        }
    }
}
