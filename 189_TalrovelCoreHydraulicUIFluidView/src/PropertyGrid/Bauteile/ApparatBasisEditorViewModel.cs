/*
 * Shows an apparatus model in the property grid. The nominal size is read from the product, and
 * the maximum pressure loss shows the user's fixed value if there is one, otherwise a default that
 * each subclass derives from its options.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Properties;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile
{
    public abstract class ApparatBasisEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Casts the generic Model, so a Model that is not an ApparatBasis throws
        /// InvalidCastException when accessed.
        /// </summary>
        protected virtual ApparatBasis Apparat => (ApparatBasis)Model;

        protected ApparatMerkmale Merkmale
        {
            get => Apparat.Merkmale;
            set => Apparat.Merkmale = value;
        }

        /// <summary>
        /// A null product yields null through the conditional access, while a product that does not
        /// implement IArmaturMitNennweite makes the cast throw.
        /// </summary>
        [Display(Name = nameof(Resources.ApparatBasisEditorViewModel_Nennweite), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.ApparatBasisEditorViewModel_GroupName_Bauteildaten), Order = 1)]
        [IstErgebnisProperty]
        public int? Nennweite => ((IArmaturMitNennweite)Apparat.Produkt)?.Nennweite;

        protected abstract DruckVerlust MaxDruckVerlustAusOptionen { get; }

        [Display(Name = nameof(Resources.ApparatBasisEditorViewModel_MaximalerDruckverlust), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.ApparatBasisEditorViewModel_GroupName_Bauteildaten), Order = 2)]
        public DruckVerlust? MaximalerDruckverlustCurrentValue
        {
            // Falls back to the subclass default only while no value is fixed, so setting null
            // brings the default back.
            get => Merkmale.FestgelegterMaxDruckverlust ?? MaxDruckVerlustAusOptionen;
            set
            {
                Merkmale.FestgelegterMaxDruckverlust = value;
                OnSetProperty(nameof(MaximalerDruckverlustCurrentValue));
            }
        }

        /// <summary>
        /// True exactly when the shown maximum pressure loss comes from the user rather than from
        /// the options.
        /// </summary>
        public bool MaximalerDruckverlustIsUserValue
        {
            get { return Merkmale.FestgelegterMaxDruckverlust != null; }
        }
    }
}
