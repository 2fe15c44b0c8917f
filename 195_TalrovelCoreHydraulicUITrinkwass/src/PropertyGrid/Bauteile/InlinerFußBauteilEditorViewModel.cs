/*
 * Base editor for inliner foot components. It narrows the inherited Model to InlinerFußBauteil and
 * exposes the product description as a read-only result property.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class InlinerFußBauteilEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
    {
        /// <summary>
        /// A direct cast, so it throws InvalidCastException if base.Model holds some other type.
        /// Subclasses rely on this typed Model to reach Merkmale.
        /// </summary>
        [Browsable(false)]
        public new InlinerFußBauteil Model => (InlinerFußBauteil)base.Model;

        [IstErgebnisProperty]
        [Display(Name = "FormstückBauteilMitStandardAuslegungEditorViewModel_Produkt_Produkt", ResourceType = typeof(Resources), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 1)]
        public string Produkt
        {
            // A missing product or description shows as an empty string. For example, a model with
            // Produkt null yields "" rather than null.
            get => Model.Produkt?.Beschreibung ?? "";
        }
    }
}
