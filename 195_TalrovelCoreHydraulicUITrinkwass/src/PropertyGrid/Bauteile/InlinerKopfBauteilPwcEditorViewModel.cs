/*
 * Adds PWC and PWC-C pressure-loss results to the inliner head editor. Unlike the foot editors,
 * both are taken from the product's own zeta value rather than from Merkmale.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class InlinerKopfBauteilPwcEditorViewModel : InlinerKopfBauteilEditorViewModel

    {
        /// <summary>
        /// The value is TryGetZetaWert when Produkt implements IFormstückMit2Anschlüssen. If
        /// Produkt is null, of another type, or the call returns null, the value is ZetaWert.Zero.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerKopfBauteilPwcEditorViewModel_ZetaWertPwc_Zetawert_PWC", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwc => (Model.Produkt as IFormstückMit2Anschlüssen)?.TryGetZetaWert() ?? ZetaWert.Zero;

        /// <summary>
        /// Uses the identical expression to ZetaWertPwc, so PWC and PWC-C always show the same
        /// value for a head component.
        /// </summary>
        [IstErgebnisProperty]
        [FacetedSearch(Enabled = false)]
        [Display(Name = "InlinerKopfBauteilPwcEditorViewModel_ZetaWertPwcc_Zetawert_PWC_C", ResourceType = typeof(Resources), GroupName = "FormstückBauteilMitStandardAuslegungEditorViewModel_GroupName_Druckverlustdaten")]
        public ZetaWert ZetaWertPwcc => (Model.Produkt as IFormstückMit2Anschlüssen)?.TryGetZetaWert() ?? ZetaWert.Zero;
    }
}
