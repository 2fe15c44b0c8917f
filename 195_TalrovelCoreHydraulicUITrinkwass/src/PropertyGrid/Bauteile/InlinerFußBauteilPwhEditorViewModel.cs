/*
 * Adds two result-only pressure-loss values to the inliner foot editor. Both are read from the
 * model's Merkmale: the forward value is labelled PWH and the return value PWH-C.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class InlinerFußBauteilPwhEditorViewModel : InlinerFußBauteilEditorViewModel
    {
        /// <summary>
        /// Expression-bodied with no setter, so each get re-reads Model.Merkmale.ZetaWertVorlauf
        /// through the typed Model of the base class.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerFußBauteilPwhEditorViewModel_ZetaWertPwh_Zetawert_PWH", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwh => Model.Merkmale.ZetaWertVorlauf;

        /// <summary>
        /// Same as ZetaWertPwh but reads the return value, ZetaWertRücklauf. Faceted search is
        /// disabled for both values.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerFußBauteilPwhEditorViewModel_ZetaWertPwhc_Zetawert_PWH_C", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwhc => Model.Merkmale.ZetaWertRücklauf;
    }
}
