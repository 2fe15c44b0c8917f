/*
 * Shows read-only data for a regulating valve in the property grid: the Kv value, read live from
 * the model's features, and a nominal width that is looked up once when the model is set.
 * OnSetModel runs the base setup first, then fetches the designed article from the technical data
 * repository and caches its nominal width. A missing article, or a lookup that fails with either
 * of the two caught exceptions, leaves the width null. Subclasses supply the concrete model, which
 * must be a RegulierVentil for the feature cast to succeed.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using System.ComponentModel;
using System.Linq.Expressions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Ui.PropertyGrids.Attributes;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Fluid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public abstract class RegulierVentilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Cached width, recomputed only in OnSetModel; Nennweite returns it as it stands.
        /// </summary>
        private int? _nennweite;

        protected override void OnSetModel()
        {
            base.OnSetModel();

            try
            {
                // A null article yields null without querying the repository.
                _nennweite = RohrnetzBauteil.AusgelegterArtikel == null
                    ? (int?)null
                    : ((IArmaturMitNennweite)ProductData.TechnischeDatenRepository.GetProdukt<IArmatur>(RohrnetzBauteil.AusgelegterArtikel))
                        .Nennweite;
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

        [Display(
            Name = "RegulierVentilEditorViewModel_KvWert_Kv_Wert",
            ResourceType = typeof(Properties.Resources),
            GroupName = "RegulierVentilEditorViewModel_GroupName_Regulierventildaten")]
        [ReadOnly(true)]
        public KvWert? KvWert => RegulierVentilMerkmale.KvWert;

        [Display(
            ResourceType = typeof(Properties.Resources),
            Name = "DruckMindererEditorViewModel_Nennweite_Nennweite",
            GroupName = "RegulierVentilEditorViewModel_GroupName_Regulierventildaten")]
        [ReadOnly(true)]
        public int? Nennweite => _nennweite;

        /// <summary>
        /// Re-cast on every access, so the properties above throw InvalidCastException if Model is
        /// not a RegulierVentil.
        /// </summary>
        protected RegulierVentilMerkmale RegulierVentilMerkmale => ((RegulierVentil)Model).Merkmale;
    }
}
