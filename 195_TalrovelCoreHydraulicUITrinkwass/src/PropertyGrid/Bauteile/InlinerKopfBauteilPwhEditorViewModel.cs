/*
 * Adds PWH and PWH-C pressure-loss results to the inliner head editor. Both come from the
 * product's zeta value, and the Display name keys are borrowed from the foot PWH editor.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class InlinerKopfBauteilPwhEditorViewModel : InlinerKopfBauteilEditorViewModel
    {
        /// <summary>
        /// The value is TryGetZetaWert when Produkt is an IFormstückMit2Anschlüssen. A null
        /// product, a different product type or a null result all give ZetaWert.Zero.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerFußBauteilPwhEditorViewModel_ZetaWertPwh_Zetawert_PWH", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwh => (Model.Produkt as IFormstückMit2Anschlüssen)?.TryGetZetaWert() ?? ZetaWert.Zero;

        /// <summary>
        /// Uses the same expression as ZetaWertPwh, so both displayed values always match.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerFußBauteilPwhEditorViewModel_ZetaWertPwhc_Zetawert_PWH_C", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwhc => (Model.Produkt as IFormstückMit2Anschlüssen)?.TryGetZetaWert() ?? ZetaWert.Zero;
    }
}
