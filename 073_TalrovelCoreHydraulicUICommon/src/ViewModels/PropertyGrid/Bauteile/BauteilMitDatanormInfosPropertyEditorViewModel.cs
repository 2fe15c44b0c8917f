/*
 * Extends the component-ID editor with read-only article data: the manufacturer, two short texts
 * and the article number of the article designed for the main component. After the base has reset
 * its model state, OnSetModel resolves the article link through the material repository and the
 * manufacturer ID through the manufacturer repository. It caches both results in fields, and the
 * displayed properties read only those fields. The values are refreshed only when OnSetModel or
 * UpdateArtikelUndHersteller runs, so changes to the linked article in between are not reflected.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    public abstract class BauteilMitDatanormInfosPropertyEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
    {
        /// <summary>
        /// Null when there is no link; the properties below treat null as no value.
        /// </summary>
        private IArticle _artikel;
        private ManufacturerData _manufacturer;

        // Injected
        [TalrovelPropertyGridDependency]
        public IProductData ProductData { get; protected set; }

        // Injected
        [TalrovelPropertyGridDependency]
        protected IMaterialRepository MaterialRepository { get; set; }

        // Injected
        [TalrovelPropertyGridDependency]
        protected IManufacturerRepository ManufacturerRepository { get; set; }

        protected override void OnSetModel()
        {
            // The base runs first, so the model and the room cache are in place before the article
            // lookup reads RohrnetzBauteil.
            base.OnSetModel();

            UpdateArtikelUndHersteller();
        }

        /// <summary>
        /// If there is no linked article, the earlier article and manufacturer are
        /// cleared.
        /// </summary>
        protected virtual void UpdateArtikelUndHersteller()
        {
            // A missing model and a missing designed article both lead to the else branch.
            var datanormLink = RohrnetzBauteil?.HauptBauteil.AusgelegterArtikel;
            if (datanormLink != null)
            {
                _artikel = MaterialRepository.TryGetArticle(datanormLink.ToArticleLink());
                // The two lookups are independent, so the article can be found while the
                // manufacturer is not, or the other way round.
                _manufacturer = ManufacturerRepository.TryGetManufacturer(datanormLink.HerstellerId);
            }
            else
            {
                _artikel = null;
                _manufacturer = null;
            }
        }

        /// <summary>
        /// These result properties show null when nothing is found, not the "-" placeholder used by
        /// the location fields.
        /// </summary>
        [Display(Name = "BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten", Order = 10)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual string Hersteller => _manufacturer?.Name;

        [Display(Name = "BauteilMitDatanormInfosPropertyEditorViewModel_Kurztext1_Kurztext1", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten", Order = 11)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual string Kurztext1 => _artikel?.ShortText1;

        [Display(Name = "BauteilMitDatanormInfosPropertyEditorViewModel_Kurztext2_Kurztext2", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten", Order = 12)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual string Kurztext2 => _artikel?.ShortText2;

        [Display(Name = "BauteilMitDatanormInfosPropertyEditorViewModel_Artikelnummer_Artikelnummer", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten", Order = 13)]
        [FacetedSearch(Enabled = false)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual string Artikelnummer => _artikel?.ArticleLink.ArticleNumber ?? RohrnetzBauteil?.HauptBauteil.AusgelegterArtikel?.ArtikelId;
    }
}
