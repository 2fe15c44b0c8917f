using System.Collections.ObjectModel;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    /// <summary>
    /// Viewmodel für ein Bauteil/Etagenbaugruppe.
    /// </summary>
    public class BauteilViewModel : ViewModelBase
    {
        private bool? _isStatusOk;

        public BauteilViewModel(ProduktfolgenGruppe produktfolgenGruppe, string displayName, string symbolId, string kategorie, IEnumerable<IGewerk> allowedGewerke)
        {
            AktiveProduktfolgenGruppe = produktfolgenGruppe;
            DisplayName = displayName;
            SymbolId = symbolId;
            Kategorie = kategorie;
            AllowedGewerke = allowedGewerke;
        }

        /// <summary>
        /// Der DisplayName.
        /// </summary>
        public string DisplayName { get; }

        /// <summary>
        /// Die zugesicherten Gewerke.
        /// </summary>
        public IEnumerable<IGewerk> AllowedGewerke { get; }

        /// <summary>
        /// SymbolId.
        /// </summary>
        public string SymbolId { get; }

        /// <summary>
        /// Kategorie.
        /// </summary>
        public string Kategorie { get; }

        /// <summary>
        /// Der Status.
        /// </summary>
        public bool? IsStatusOk
        {
            get => _isStatusOk;
            set
            {
                if (_isStatusOk != value)
                {
                    _isStatusOk = value;
                    OnPropertyChanged();
                }
            }
        }
        
        /// <summary>
        /// Die aktuelle <see cref="ProduktfolgenGruppe"/>.
        /// </summary>
        public ProduktfolgenGruppe AktiveProduktfolgenGruppe { get; set; }

        /// <summary>
        /// Alle <see cref="ProduktFolgeViewModel"/> für alle <see cref="ProduktfolgenGruppe"/>n.
        /// </summary>

        public Dictionary<string /* Herstellerkategorie */, ObservableCollection<ProduktFolgeViewModel>> VerfügbareProduktFolgeViewModels { get; } = new Dictionary<string, ObservableCollection<ProduktFolgeViewModel>>();

        /// <summary>
        /// Die aktuellen <see cref="ProduktFolgeViewModel"/>.
        /// </summary>
        public ObservableCollection<ProduktFolgeViewModel> AktiveProduktFolgeViewModels { get; set; }

        /// <summary>
        /// Die verfügbaren <see cref="ProduktfolgenGruppe"/>n.
        /// </summary>
        public Dictionary<string /* Herstellerkategorie */, ProduktfolgenGruppe> VerfügbareProduktfolgenGruppen{ get; } = new Dictionary<string, ProduktfolgenGruppe>();


    }
}
