/*
 * Shows the read-only result fields of a branch part with three connections in the property grid:
 * the product description, the two through connections and the branch connection. Each property
 * casts the model again on every read, so the values follow the model without any caching. The
 * Display order puts the product first and the three connections after it.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.PropertyGrids;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public abstract class VerzweigungMit3AnschlüssenViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
    {
        /// <summary>
        /// The cast runs on every access and throws an InvalidCastException if Model is not a
        /// VerzweigungMit3Anschlüssen, so subclasses must only be bound to such parts.
        /// </summary>
        private VerzweigungMit3Anschlüssen VerzweigungsBauteil => (VerzweigungMit3Anschlüssen) this.Model;

        /// <summary>
        /// Shows null instead of throwing when the part has no form piece product.
        /// </summary>
        [IstErgebnisProperty]
        [Display(Name = nameof(Resources.FormstückBauteilMitStandardAuslegungEditorViewModel_Produkt_Produkt),
             ResourceType = typeof(Resources), GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten), Order = 1)]
        public string Produkt => VerzweigungsBauteil.FormStückProdukt?.Beschreibung;

        /// <summary>
        /// Like the other two connections, this is excluded from faceted search, and a missing
        /// connection yields null rather than an empty string.
        /// </summary>
        [IstErgebnisProperty]
        [Display(Name = nameof(Resources.TstückEditorViewModel_Anschluss1_Anschluss1),
             ResourceType = typeof(Resources), GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten), Order = 11)]
        [FacetedSearch(Enabled = false)]
        public string Anschluss1 => VerzweigungsBauteil.Anschluss1?.ToString();

        [IstErgebnisProperty]
        [Display(Name = nameof(Resources.TstückEditorViewModel_Anschluss2_Anschluss2),
             ResourceType = typeof(Resources), GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten), Order = 12)]
        [FacetedSearch(Enabled = false)]
        public string Anschluss2 => VerzweigungsBauteil.Anschluss2?.ToString();

        [IstErgebnisProperty]
        [Display(Name = nameof(Resources.TstückEditorViewModel_Abzweig_Abzweig),
             ResourceType = typeof(Resources), GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten), Order = 13)]
        [FacetedSearch(Enabled = false)]
        public string Abzweig => VerzweigungsBauteil.AnschlussAbzweig?.ToString();
    }
}
