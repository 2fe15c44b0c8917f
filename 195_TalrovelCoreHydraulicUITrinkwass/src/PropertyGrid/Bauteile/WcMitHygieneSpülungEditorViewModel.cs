/*
 * Adapts the single-consumer editor to a WC with hygiene flush by supplying its features and a
 * fixed medium.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Mutable;
using Talrovel.Common.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.OptionViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// The generic argument is EinzelVerbraucherPwc, while the model itself is read through a cast
    /// to WcMitHygieneSpülung.
    /// </summary>
    public class WcMitHygieneSpülungEditorViewModel : EinzelVerbraucherBaseEditorViewModel<EinzelVerbraucherPwc>
    {
        /// <summary>
        /// Hands the base editor the features object stored on the model itself.
        /// </summary>
        protected override EinzelVerbraucherMerkmale GetMerkmale()
        {
            return Bauteil.Merkmale;
        }

        /// <summary>
        /// Always reports the cold drinking water medium, whatever the part's own settings are.
        /// </summary>
        protected override Medium GetMedium()
        {
            return Medium.Trinkkalt;
        }

        /// <summary>
        /// The cast runs on every access, so binding this editor to a model of another type throws
        /// an InvalidCastException on first use.
        /// </summary>
        private WcMitHygieneSpülung Bauteil => (WcMitHygieneSpülung) Model;
    }
}
