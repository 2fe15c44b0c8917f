/*
 * Base editor for inliner head components. It narrows the inherited Model to InlinerKopfBauteil
 * and exposes the product description as a read-only result property.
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
    public class InlinerKopfBauteilEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
    {
        /// <summary>
        /// A direct cast, so it throws InvalidCastException if base.Model holds another type.
        /// Subclasses use this typed Model to reach Produkt.
        /// </summary>
        [Browsable(false)]
        public new InlinerKopfBauteil Model => (InlinerKopfBauteil)base.Model;

        [IstErgebnisProperty]
        [Display(Name = "FormstückBauteilMitStandardAuslegungEditorViewModel_Produkt_Produkt", ResourceType = typeof(Resources), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 1)]
        public string Produkt
        {
            // A null product or null description becomes an empty string. Order = 1 places it in
            // the component-data group.
            get => Model.Produkt?.Beschreibung ?? "";
        }
    }
}
