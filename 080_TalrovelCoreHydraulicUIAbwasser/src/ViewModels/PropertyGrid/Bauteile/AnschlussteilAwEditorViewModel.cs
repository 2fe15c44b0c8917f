/*
 * Edits the connection values of an AnschlussteilAw: its Anschlusswert, the sum SummeDu and an
 * optional pump flow. The setters keep SummeDu no smaller than the Anschlusswert. Raising the
 * Anschlusswert lifts an explicit sum, and lowering it pins the sum at the previous value. SummeDu
 * edits are ignored while Merkmale marks the sum as external. Changing the product clears the
 * explicit sum.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Ui.PropertyGrids.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AnschlussteilAwEditorViewModel : EntwässerungsObjektEditorViewModelBase
    {
        /// <summary>
        /// Upper clamp for the Anschlusswert setter: 1000 l/s.
        /// </summary>
        protected override Volumenstrom MaxAnschlussWert => Volumenstrom.FromLtrProSek(1000);

        [IstErgebnisProperty]
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.AbwasserStopfenEditorViewModel_Nennweite),
            GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 40)]
        public int MindestNennweite => EntwässerungsObjekt.MindestAnschlussNennweite;

        private AnschlussteilAw Anschlussteil => (AnschlussteilAw)Model;

        private AbwasserAnschlussteilMerkmale Merkmale => Anschlussteil.Merkmale;

        [Display(Name = nameof(Resources.AnschlussteilAwEditorViewModel_Anschlusswert), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 20)]
        public override Volumenstrom? AnschlusswertCurrentValue
        {
            get => base.AnschlusswertCurrentValue;
            set
            {
                // Clamps the value to 0.01–1000 l/s, so 0.004 becomes 0.01. Null passes through
                // unchanged because lifted comparisons with null are false.
                var validValue = value < Volumenstrom.FromLtrProSek(0.01) ? Volumenstrom.FromLtrProSek(0.01) :
                    value > MaxAnschlussWert ? (Volumenstrom?)MaxAnschlussWert :
                    value;

                // If an explicit sum exists, it is raised when the new value exceeds it. For
                // example, a sum of 2 l/s and a new value of 3 l/s make the sum 3 l/s.
                if (Merkmale.SummenVolumenstrom.HasValue)
                {
                    if (validValue > Merkmale.SummenVolumenstrom.Value)
                    {
                        Merkmale.SummenVolumenstrom = validValue;
                    }
                }
                else if (validValue.HasValue && validValue < AnschlusswertCurrentValue)
                {
                    // With no explicit sum and a falling value, the sum is fixed at the
                    // Anschlusswert read before the new value is stored below. For example,
                    // lowering 2 l/s to 1 l/s keeps SummeDu at 2 l/s.
                    Merkmale.SummenVolumenstrom = AnschlusswertCurrentValue;
                }

                EntwässerungsObjekt.Merkmale.FestgelegterAnschlusswert = validValue;
                OnSetProperty(nameof(AnschlusswertCurrentValue), false);
            }
        }

        // ReadOnly für alle AWs, die Anschlusswert des Produkt verwenden
        public override bool AnschlusswertIsExternalValue => Merkmale.AnschlusswertIstExternerWert;

        [Display(Name = nameof(Resources.AnschlussteilAwEditorViewModel_SummeDu), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 21)]
        public Volumenstrom? SummeDuCurrentValue
        {
            // Shows the Anschlusswert when no explicit sum is set.
            get => Merkmale.SummenVolumenstrom ?? AnschlusswertCurrentValue;
            set
            {
                SilentlySetSummeDuCurrentValue(value);
                OnSetProperty(nameof(SummeDuCurrentValue), false);
            }
        }

        /// <summary>
        /// Writes the sum without calling OnSetProperty, and does nothing while the sum is
        /// external. A value below the Anschlusswert is raised to it. Null removes the explicit
        /// sum, so the getter falls back to the Anschlusswert.
        /// </summary>
        private void SilentlySetSummeDuCurrentValue(Volumenstrom? newValue)
        {
            if (SummeDuIsEnabled)
            {
                if (newValue.HasValue && newValue.Value < AnschlusswertCurrentValue)
                {
                    newValue = AnschlusswertCurrentValue;
                }

                Merkmale.SummenVolumenstrom = newValue;
            }
        }

        public bool SummeDuIsUserValue => Merkmale.SummenVolumenstrom.HasValue;

        public bool SummeDuIsEnabled => !SummeDuIsExternalValue;

        public bool SummeDuIsExternalValue => Merkmale.SummenVolumenstromIstExternerWert;


        [Display(Name = nameof(Resources.AnschlussteilAwEditorViewModel_PumpenVolumenstrom), ResourceType = typeof(Resources), GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 22)]
        [IstEingabeOptional]
        public Volumenstrom? PumpenVolumenstromCurrentValue
        {
            get => Merkmale.PumpenVolumenstrom;
            set
            {
                Merkmale.PumpenVolumenstrom = value;
                OnSetProperty(nameof(PumpenVolumenstromCurrentValue), false);
                ZeichnungsErfassungsAnforderung();
            }
        }

        public bool PumpenVolumenstromIsUserValue => Merkmale.PumpenVolumenstrom.HasValue;

        public bool PumpenVolumenstromIsEnabled => !PumpenVolumenstromIsExternalValue;

        public bool PumpenVolumenstromIsExternalValue => Merkmale.PumpenVolumenstromIstExternerWert;

        protected override void OnProduktChanged()
        {
            base.OnProduktChanged();
            // Clears the explicit sum after the base handling, so SummeDu follows the new
            // Anschlusswert unless the sum is external.
            SilentlySetSummeDuCurrentValue(null);
        }

        /// <summary>
        /// Keeps the inherited Vorwandsystem picker out of the grid.
        /// </summary>
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override PickerViewModel<IPickerRecord> Vorwandsystem { get; set; }
    }
}
