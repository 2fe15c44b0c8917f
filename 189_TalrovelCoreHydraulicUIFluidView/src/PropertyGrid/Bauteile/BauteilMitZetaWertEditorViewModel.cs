/*
 * Property-grid view model for a valve whose zeta value is calculated, adding a read-only nominal
 * diameter shown as a result. When a model is set, the base setup runs first, then the main
 * component's designed article is looked up in the technical data repository and its nominal
 * diameter is cached. A missing article, invalid product data or an unknown product all leave the
 * diameter null.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Properties;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile
{
    public class BauteilMitZetaWertEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        private int? _nennweite;

        /// <summary>
        /// Casting Model throws InvalidCastException if the model is not a
        /// VentilMitBerechnetemZetaWert.
        /// </summary>
        protected VentilMerkmale VentilMerkmale => ((VentilMitBerechnetemZetaWert)Model).Merkmale;

        public virtual VentilMitBerechnetemZetaWert BauteilMitBerechnetemZetaWert => (VentilMitBerechnetemZetaWert)Model;

        [Display(Name = nameof(Resources.BauteilMitZetaWertEditorViewModel_Nennweite), ResourceType = typeof(Resources), GroupName = nameof(Resources.BauteilMitZetaWertEditorViewModel_GroupName_Ventildaten))]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public int? Nennweite => _nennweite;

        protected override void OnSetModel()
        {
            base.OnSetModel();

            try
            {
                // Null is set when no article is designed; only the two product-data exceptions
                // below are caught, so a product that does not implement IArmaturMitNennweite
                // fails the cast and the exception propagates.
                _nennweite = RohrnetzBauteil.HauptBauteil.AusgelegterArtikel == null ? (int?)null : ((IArmaturMitNennweite)ProductData.TechnischeDatenRepository.GetProdukt<IArmatur>(RohrnetzBauteil.HauptBauteil.AusgelegterArtikel)).Nennweite;
            }
            catch (InvalidProductDataException)
            {
                _nennweite = null;
            }
            catch (ProduktNotFoundException)
            {
                _nennweite = null;
            }
        }
    }
}
