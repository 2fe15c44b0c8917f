/*
 * Shows component data for a Sicherheitstrennstation model in the property grid. Only the
 * second-inlet flag is writable: its setter stores the value, turning null into false, and then
 * calls OnSetProperty. Minimum inlet pressure and flow limitation are read from the selected
 * product, viewed as IEntnahmeArmatur, and are null when no product is set. The flushing flag is
 * displayed from the single-consumer features but is always reported as not user-set and not
 * enabled.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Ui.PropertyGrids.Attributes;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class SicherheitstrennstationEditorViewModel : TrennstationEditorViewModel
    {
        /// <summary>
        /// Re-cast on each access; Model must be a Sicherheitstrennstation or every property here
        /// throws.
        /// </summary>
        private Sicherheitstrennstation Sicherheitstrennstation => (Sicherheitstrennstation)Model;

        private SicherheitstrennstationMerkmale Merkmale => Sicherheitstrennstation.Merkmale;

        [Display(
            Name = "SicherheitstrennstationEditorViewModel_WirdZweiterZulaufBenötigtCurrentValue_Zweiter_Zulauf",
            ResourceType = typeof(Properties.Resources),
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Description = "SicherheitstrennstationEditorViewModel_Gibt_an_ob_ein_zweiter_Zulauf_benötigt_wird",
            Order = 2)]
        public bool? WirdZweiterZulaufBenötigtCurrentValue
        {
            get => Merkmale.WirdZweiterZulaufBenötigt;
            set
            {
                // A cleared grid field arrives as null and is stored as false, so it reads back as
                // false rather than empty.
                Merkmale.WirdZweiterZulaufBenötigt = value ?? false;
                // Called after the store, so OnSetProperty runs with the new flag already in
                // place.
                OnSetProperty();
            }
        }

        /// <summary>
        /// Mirrors the flag itself: after clearing the field (stored false) this is false, and
        /// after ticking it this is true.
        /// </summary>
        public bool WirdZweiterZulaufBenötigtIsUserValue => Merkmale.WirdZweiterZulaufBenötigt;

        /// <summary>
        /// The null-conditional operator only covers a missing product; a product that does not
        /// implement IEntnahmeArmatur makes the cast throw InvalidCastException.
        /// </summary>
        [Display(
            ResourceType = typeof(Properties.Resources),
            Name = "SicherheitstrennstationEditorViewModel_EingangsDruck_Mindesteingangsdruck",
            GroupName = "SicherheitstrennstationEditorViewModel_GroupName_EingangsDruck_Hydraulische_Daten",
            Order = 1)]
        [IstErgebnisPropertyAttribute]
        public Druck? EingangsDruck => ((IEntnahmeArmatur)Sicherheitstrennstation.Produkt)?.MindestFliessdruck;

        [Display(
            Name = "VerbraucherEditorViewModel_IstSpülrelevantCurrentValue_Spülrelevant",
            ResourceType = typeof(Properties.Resources),
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 4)]
        public bool? IstSpülrelevantCurrentValue => Sicherheitstrennstation.Merkmale.EinzelVerbraucher.IstSpülrelevant;

        /// <summary>
        /// Fixed values keep the flushing flag a display-only field with no user override.
        /// </summary>
        public bool IstSpülrelevantIsUserValue => false;

        public bool IstSpülrelevantIsEnabled => false;

        /// <summary>
        /// Uses the same product lookup as EingangsDruck and is null under the same conditions.
        /// </summary>
        [Display(
            Name = "VerbraucherEditorViewModel_DurchflussMengenBegrenzungInLtrProMin_DMB",
            ResourceType = typeof(Properties.Resources),
            GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten",
            Order = 20,
            Description =
                "SicherheitstrennstationEditorViewModel_DurchflussMengenBegrenzungInLtrProMin_Durchflussmengenbegrenzung_in")]
        [HatEmptyWaterMarkText]
        [IstErgebnisPropertyAttribute]
        public Volumenstrom? DurchflussMengenBegrenzungInLtrProMin => ((IEntnahmeArmatur)Sicherheitstrennstation.Produkt)?.DurchflussMengenBegrenzung;
    }
}
