/*
 * Adds two result-only pressure-loss values to the inliner foot editor. Both are read straight
 * from the model's Merkmale: the forward value is labelled PWC and the return value PWC-C.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class InlinerFußBauteilPwcEditorViewModel : InlinerFußBauteilEditorViewModel
    {
        /// <summary>
        /// Expression-bodied with no setter, so each get re-reads Model.Merkmale. The Display name
        /// key is shared with the Kopf PWC editor.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerKopfBauteilPwcEditorViewModel_ZetaWertPwc_Zetawert_PWC", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwc => Model.Merkmale.ZetaWertVorlauf;

        /// <summary>
        /// Same as ZetaWertPwc but reads the return value, ZetaWertRücklauf, instead of the forward
        /// one.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerKopfBauteilPwcEditorViewModel_ZetaWertPwcc_Zetawert_PWC_C", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwcc => Model.Merkmale.ZetaWertRücklauf;
    }
}
