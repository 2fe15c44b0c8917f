/*
 * Exposes a pipe reducer's pressure-loss value and product data to a property grid as getter-only
 * properties. Each getter reads the underlying model on every access through a cast helper, so the
 * grid always shows current model state. Display attributes take labels from resource keys and set
 * the group and order of each row.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Read-only view of a pipe reducer. Every property is computed from the model, so nothing here
    /// can be edited.
    /// </summary>
    public class ReduzierstückEditorViewModel : BauteilOhneBauteilIdPropertyEditorViewModel
    {
        /// <summary>
        /// An explicit cast, so a Model of another type throws InvalidCastException on first
        /// property access.
        /// </summary>
        private Reduzierstück Reduzierstück => (Reduzierstück)Model;

        #region Druckverlustdaten

        /// <summary>
        /// Shows the zeta value for the reduction case rather than any other zeta the model may
        /// carry.
        /// </summary>
        [Display(Name = nameof(Resources.FormstückBauteilMitStandardAuslegungEditorViewModel_ZetaWert_Zetawert), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten", ResourceType = typeof(Resources))]
        [FacetedSearch(Enabled = false)]

        public ZetaWert ZetaWert => Reduzierstück.ZetaWertBeiReduktion;
        #endregion
        #region Bauteildaten

        /// <summary>
        /// String interpolation turns a missing ProduktInfos or Beschreibung into an empty string,
        /// never null.
        /// </summary>
        [Display(Name = nameof(Resources.FormstückBauteilMitStandardAuslegungEditorViewModel_Produkt_Produkt), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 1, ResourceType = typeof(Resources))]
        public string Produkt => $"{Reduzierstück.ProduktInfos?.Beschreibung}";

        /// <summary>
        /// Unlike Produkt, this yields null when ProduktInfos is absent.
        /// </summary>
        [Display(Name = nameof(Resources.TstückEditorViewModel_Anschluss1_Anschluss1), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 2, ResourceType = typeof(Resources))]
        [FacetedSearch(Enabled = false)]
        public string Anschluss1 => Reduzierstück.ProduktInfos?.Anschluss1Name;

        /// <summary>
        /// Order 3 places this row after Produkt and Anschluss1 within the group.
        /// </summary>
        [Display(Name = nameof(Resources.TstückEditorViewModel_Anschluss2_Anschluss2), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 3, ResourceType = typeof(Resources))]
        [FacetedSearch(Enabled = false)]
        public string Anschluss2 => Reduzierstück.ProduktInfos?.Anschluss2Name;
        #endregion
    }
}
