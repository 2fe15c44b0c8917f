/*
 * Property-grid editor for an Anschlussteil that exposes two flows: the largest single consumer
 * flow and a sum flow stored in the component's Merkmale. Changing the single flow can raise or
 * pin the stored sum, and edits to the sum are raised to at least the single flow. Several
 * inherited consumer properties are hidden from the grid. A product change clears any sum the user
 * entered.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AnschlussteilEditorViewModel : EinzelVerbraucherPwEditorViewModel
    {
        /// <summary>
        /// Both accessors cast Model on each read, so they assume Model is always an Anschlussteil.
        /// </summary>
        private Anschlussteil Bauteil => (Anschlussteil)Model;

        private AnschlussteilMerkmale Merkmale => Bauteil.Merkmale;

        [Display(Name = nameof(AnschlussteilEditorViewModel) + "_" +
                        nameof(VolumenstromCurrentValue) + "_Größter_Verbraucher",
            ResourceType = typeof(Resources),
            GroupName = nameof(LöschwasserübergabestationEditorViewModel) + "_" +
                        nameof(VolumenstromCurrentValue) + "_Anschluss",
            Order = 10)]
        public override Volumenstrom? VolumenstromCurrentValue
        {
            get => base.VolumenstromCurrentValue;
            // Example: product flow 2, new value 3, not manufacturer-neutral, so the value is
            // clamped to 2; a stored sum of 1.5 is then raised to 2. With no stored sum, a current
            // flow of 2.5 and a new value of 1, the sum is pinned to 2.5.
            set
            {
                var largestValue = value;

                // For manufacturer-specific material the product's assigned flow caps the value
                // used in the sum checks below.
                if (!IsHerstellerNeutralesMaterial)
                {
                    if (largestValue != null && largestValue.Value > VolumenstromAusProduktZuweisung)
                    {
                        largestValue = VolumenstromAusProduktZuweisung;
                    }
                }

                // A null entry counts as the product's assigned flow when compared with the stored
                // sum.
                var largestValueNormalized =
                    largestValue ?? VolumenstromAusProduktZuweisung;

                // A stored sum is only ever raised here, never lowered, so it cannot fall below
                // the new single flow.
                if (Merkmale.SummenVolumenstrom != null)
                {
                    if (largestValueNormalized > Merkmale.SummenVolumenstrom.Value)
                    {
                        Merkmale.SummenVolumenstrom = largestValueNormalized;
                    }
                }
                else
                {
                    // With no stored sum, the displayed sum is the current single flow; pinning
                    // that old flow keeps the sum from dropping when the single flow is lowered.
                    if (largestValue != null && largestValue < VolumenstromCurrentValue)
                    {
                        Merkmale.SummenVolumenstrom = VolumenstromCurrentValue;
                    }
                }

                // This runs last so that VolumenstromCurrentValue above still reads the previous
                // flow.
                base.VolumenstromCurrentValue = value;
            }
        }

        /// <summary>
        /// Whether the flow is external is read from the component's Merkmale rather than from the
        /// base class.
        /// </summary>
        public override bool VolumenstromIsExternalValue
        {
            get => Merkmale.VolumenstromIstExternerWert;
        }

        /// <summary>
        /// This and the following overrides are hidden from the grid; the getter-only ones have no
        /// initializer and so return null.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override Volumenstrom? BerechnungsdurchflussNachDin { get; }

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override string BerechnungsMethode { get; }

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override PickerViewModel<IPickerRecord> Vorwandsystem { get; set; }

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override PickerViewModel<IPickerRecord> Ausstattungsmuster { get; set; }

        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override Volumenstrom? DurchflussMengenBegrenzungInLtrProMin { get; }

        [Display(Name = nameof(AnschlussteilEditorViewModel) + "_" +
                        nameof(SummenVolumenstromCurrentValue) + "_Summendurchfluss",
            ResourceType = typeof(Resources),
            GroupName = nameof(LöschwasserübergabestationEditorViewModel) + "_" +
                        nameof(VolumenstromCurrentValue) + "_Anschluss",
            Order = 11)]
        public Volumenstrom? SummenVolumenstromCurrentValue
        {
            // Falls back to the single flow, so clearing the stored sum makes the grid show the
            // single flow again.
            get => Merkmale.SummenVolumenstrom ?? VolumenstromCurrentValue;
            set
            {
                // Stores the value first, then raises the change notification for the grid.
                SilentlySetSummenVolumenstromCurrentValue(value);
                OnSetProperty(nameof(SummenVolumenstromCurrentValue));
            }
        }

        /// <summary>
        /// Writes the sum without raising a notification; it does nothing while the sum is an
        /// external value.
        /// </summary>
        private void SilentlySetSummenVolumenstromCurrentValue(Volumenstrom? value)
        {
            if (SummenVolumenstromIsEnabled)
            {
                var valueNormalized = value;

                // A sum below the single flow is raised to it, for example 1 becomes 2 when the
                // single flow is 2; null passes through and clears the stored sum.
                if (valueNormalized != null &&
                    valueNormalized < VolumenstromCurrentValue)
                {
                    valueNormalized = VolumenstromCurrentValue;
                }

                Merkmale.SummenVolumenstrom = valueNormalized;
            }
        }

        /// <summary>
        /// True only while a sum is stored; otherwise the displayed sum is the fallback.
        /// </summary>
        public bool SummenVolumenstromIsUserValue => Merkmale.SummenVolumenstrom != null;

        public bool SummenVolumenstromIsEnabled
        {
            get => !SummenVolumenstromIsExternalValue;
        }

        public bool SummenVolumenstromIsExternalValue =>
            Merkmale.SummenVolumenstromIstExternerWert;

        public override bool FließdruckIsExternalValue
        {
            get => Merkmale.MindestFließDruckIstExternerWert;
        }

        /// <summary>
        /// After the base handling, the stored sum is cleared so the sum follows the new product's
        /// flow again, unless the sum is external.
        /// </summary>
        protected override void OnProduktChanged()
        {
            base.OnProduktChanged();
            SilentlySetSummenVolumenstromCurrentValue(null);
        }
    }
}
