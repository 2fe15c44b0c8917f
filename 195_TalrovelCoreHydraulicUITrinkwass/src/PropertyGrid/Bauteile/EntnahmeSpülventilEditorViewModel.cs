/*
 * Property grid view models for flushing valves at draw-off points. The abstract base adds a
 * temperature-controlled flushing switch on top of SpülventilEditorViewModel, and reads it from
 * RegelungsMerkmale only when those are SpülventilMerkmale. The concrete class reads connection
 * data from the tap point (ZapfStelle) of the model's Merkmale. Where the tap point holds no flow
 * or minimum flow pressure, it falls back to values from the assigned product, found through
 * TryGetEntnahmeArmatur from the component, its product link and its product data. Only the
 * geodetic height is writable here, and the other values are worked out on each read.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Model;
    using Talrovel.Core.Hydraulic.Model.PropertyGrid;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Group;
    using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
    using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
    using Talrovel.Ui.PropertyGrids.Attributes;
    using Talrovel.Ui.PropertyGrids.UiElements;
    using System.ComponentModel.DataAnnotations;

    public abstract class EntnahmeSpülventilBaseEditorViewModel : SpülventilEditorViewModel
    {
        /// <summary>
        /// The as-cast yields null when RegelungsMerkmale is null or of another type, and the
        /// getter and setter both check for that instead of throwing.
        /// </summary>
        SpülventilMerkmale SpülventilMerkmale => this.RegelungsMerkmale as SpülventilMerkmale;

        [Display(Name = "EntnahmeSpülventilBaseEditorViewModel_IsTemperaturGeführtCurrentValue_Temperaturgeführte_Spülung", ResourceType = typeof(Resources), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 4)]
        public bool? IsTemperaturGeführtCurrentValue
        {
            get { return SpülventilMerkmale?.IsTemperaturGeführt; }
            set
            {
                // Clearing the cell stores false; like the getter, this write tolerates null
                // Merkmale.
                if (SpülventilMerkmale != null)
                    SpülventilMerkmale.IsTemperaturGeführt = value ?? default;
                this.OnSetProperty(nameof(IsTemperaturGeführtCurrentValue));
            }
        }

        /// <summary>
        /// True only when the stored flag is true, so a false flag and missing Merkmale both read
        /// as not user-set.
        /// </summary>
        public bool IsTemperaturGeführtIsUserValue => SpülventilMerkmale?.IsTemperaturGeführt ?? false;
    }

    public class EntnahmeSpülventilEditorViewModel : EntnahmeSpülventilBaseEditorViewModel
    {
        /// <summary>
        /// Hard cast of Model; it is virtual so derived view models can take Merkmale from another
        /// model type.
        /// </summary>
        protected virtual EntnahmeSpülventilMerkmale EntnahmeSpülventilMerkmale => ((EntnahmeSpülventil) this.Model).Merkmale;

        /// <summary>
        /// All tap-point reads and the height write go through this property, so overriding it
        /// sends them to other Merkmale.
        /// </summary>
        protected virtual EinzelVerbraucherMerkmale EinzelVerbraucherMerkmale => this.EntnahmeSpülventilMerkmale;

        // Properties (Bauteildaten)

        [HatEmptyWaterMarkText]
        [Display(Name = "VerbraucherEditorViewModel_DurchflussMengenBegrenzungInLtrProMin_DMB", ResourceType = typeof(Resources), GroupName = "GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten", Order = 5)]
        public Volumenstrom? DurchflussMengenBegrenzungInLtrProMin => this.TryGetEntnahmeArmatur()?.DurchflussMengenBegrenzung;

        /// <summary>
        /// A flow entered at the tap point takes precedence. Only when it is null is the flow
        /// derived from the product, for water, the normal variant and no norm flow repository.
        /// </summary>
        [Display(Name = "EntnahmeSpülventilEditorViewModel_Volumenstrom_Berechnungsdurchfluss", ResourceType = typeof(Resources), GroupName = "LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss", Order = 10)]
        public Volumenstrom? Volumenstrom => this.EinzelVerbraucherMerkmale.ZapfStelle.Volumenstrom ?? BerechneVolumenstromAusProduktZuweisung();

        /// <summary>
        /// The fallback returns a non-nullable Druck that is zero when there is no product data, so
        /// this property shows zero rather than empty when neither source has a value.
        /// </summary>
        [Display(Name = "EntnahmeSpülventilEditorViewModel_Fließdruck_Mindestfließdruck", ResourceType = typeof(Resources), GroupName = "LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss", Order = 11)]
        public Druck? Fließdruck => this.EinzelVerbraucherMerkmale.ZapfStelle.MindestFließDruck ?? this.BerechneMindestFließDruckAusProduktZuweisung();

        private Volumenstrom BerechneVolumenstromAusProduktZuweisung()
        {
            return this.TryGetEntnahmeArmatur().GetVolumenstromAusProduktZuweisung(
                Medium.Wasser,
                VerbraucherVariante.Normal,
                normVolumenstromRepository: null,
                false,
                this.RohrnetzBauteil);
        }

        private Druck BerechneMindestFließDruckAusProduktZuweisung()
        {
            // Zero when no armature is found or when its minimum flow pressure is null.
            return this.TryGetEntnahmeArmatur()?.MindestFliessdruck ?? Druck.Zero;
        }

        private IEntnahmeArmatur TryGetEntnahmeArmatur()
        {
            // This can return null, which callers using ?. handle. The lookup runs again on every
            // call, so each property read repeats it.
            return VerbraucherEditorViewModel.TryGetEntnahmeArmatur(
                this.RohrnetzBauteil,
                this.ProduktfolgeUndDatanormLink,
                this.ProductData);
        }

        /// <summary>
        /// Any stored height counts as user-set, including zero.
        /// </summary>
        public bool GeodätischeHöheInMeterIsUserValue => this.EinzelVerbraucherMerkmale.ZapfStelle.GeodätischeHöhe.HasValue;

        [Display(Name = "EntnahmeSpülventilEditorViewModel_GeodätischeHöheInMeterCurrentValue_Feste_geod__Höhe", ResourceType = typeof(Resources), GroupName = "LöschwasserübergabestationEditorViewModel_VolumenstromCurrentValue_Anschluss", Order = 12)]
        public Länge? GeodätischeHöheInMeterCurrentValue
        {
            get => this.EinzelVerbraucherMerkmale.ZapfStelle.GeodätischeHöhe;
            set
            {
                // Assigning null clears the fixed height, which turns
                // GeodätischeHöheInMeterIsUserValue false.
                this.EinzelVerbraucherMerkmale.ZapfStelle.GeodätischeHöhe = value;
                this.OnSetProperty(nameof(this.GeodätischeHöheInMeterCurrentValue));
            }
        }
    }
}
