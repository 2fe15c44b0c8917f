/*
 * Shows a FormstückBauteilMitStandardAuslegung in the property grid as read-only rows. The Model
 * property casts the base model once per access, and ZetaWert and Produkt read through it on every
 * get, so they always reflect the current model. Neither property has a setter.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// The cast in Model throws InvalidCastException when either property is read if the base model
    /// is any other type.
    /// </summary>
    public class FormstückBauteilMitStandardAuslegungEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel

    {
        /// <summary>
        /// Hidden from the grid; only the typed cast for the properties below.
        /// </summary>
        [Browsable(false)]
        public new FormstückBauteilMitStandardAuslegung Model => (FormstückBauteilMitStandardAuslegung)base.Model;

        /// <summary>
        /// Marked as a result value, read-only here because only a getter exists.
        /// </summary>
        [IstErgebnisProperty]
        [Display(Name = nameof(Resources.FormstückBauteilMitStandardAuslegungEditorViewModel_ZetaWert_Zetawert),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten))]
        [FacetedSearch(Enabled = false)]
        public ZetaWert ZetaWert => Model.GetZetaWert(Fließrichtung.Unbekannt);

        /// <summary>
        /// Falls back to an empty string when the model has no product or its description is null,
        /// so the grid never receives null.
        /// </summary>
        [IstErgebnisProperty]
        [Display(Name = nameof(Resources.FormstückBauteilMitStandardAuslegungEditorViewModel_Produkt_Produkt),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten), Order = 1)]
        public string Produkt => Model.Produkt?.Beschreibung ?? "";
    }
}
