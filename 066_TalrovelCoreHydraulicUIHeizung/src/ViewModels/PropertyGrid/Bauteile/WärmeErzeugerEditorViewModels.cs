/*
 * Backs the property-grid editor for a heat generator. Each editable property reads from and
 * writes to the model's Merkmale and then calls OnSetProperty, while the result properties read
 * computed values straight from the model. The flow and return temperatures fall back to the
 * heating system's temperature options whenever no value is stored, and their setters clamp input
 * into fixed ranges. The flow temperature, the maximum thermostat setting and the safety
 * temperature limiter are chained: changing one can raise or clear the next, so the order in which
 * the user edits them affects what is stored. The Kv picker is built only once a model is set.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.WPF.Attributes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.Utils;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class WärmeErzeugerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        public WärmeErzeugerEditorViewModel()
        {
        }

        /// <summary>
        /// Casts the base model on every access, so an editor bound to anything other than a
        /// WärmeErzeuger throws InvalidCastException here.
        /// </summary>
        public new WärmeErzeuger Model => (WärmeErzeuger)base.Model;

        public WärmeErzeugerMerkmale Merkmale => Model.Merkmale;

        /// <summary>
        /// Bounds in degrees Celsius that the flow and return temperature setters use to clamp
        /// input.
        /// </summary>
        public const double MinVorlaufTempInGradC = 0;
        public const double MaxVorlaufTempInGradC = 350;

        public const double MinRücklaufTempInGradC = 0;
        public const double MaxRücklaufTempInGradC = 350;

        [Display(Name = "Vorlauftemperatur (°C)", GroupName = "Technische Daten", Order = 3)]
        public Temperatur? VorlaufTemperaturCurrentValue
        {
            // A stored user value wins. Otherwise the system-wide flow temperature for heat
            // generators is fetched through the injected factory on every get, so that factory
            // must be set before this getter runs with no stored value.
            get => Merkmale.FestgelegteVorlaufTemperatur is { } value ? value : GetHeizungsSystemTemperaturOptionenFunc.Invoke().VorlaufTemperaturWärmeerzeuger;
            set
            {
                // A null input stays null, which removes the user value so the getter falls back
                // to the system default; for example 400 °C is stored as 350 °C and -5 °C as 0 °C.
                Temperatur? clampedValue = null;
                if (value != null)
                {
                    if (value < Temperatur.FromGradC(MinVorlaufTempInGradC))
                    {
                        clampedValue = Temperatur.FromGradC(MinVorlaufTempInGradC);
                    }
                    else if (value > Temperatur.FromGradC(MaxVorlaufTempInGradC))
                    {
                        clampedValue = Temperatur.FromGradC(MaxVorlaufTempInGradC);
                    }
                    else
                    {
                        clampedValue = value;
                    }
                }
                Merkmale.FestgelegteVorlaufTemperatur = clampedValue;
                // Reads back through the getter, so after a clear the system fallback is what gets
                // compared, and the lifted comparison is false when either side is null. Example:
                // with a thermostat maximum of 70 °C and a new flow of 80 °C, the maximum becomes
                // 80 °C and the limiter's user value is dropped because it may no longer sit 5 K
                // above.
                if (VorlaufTemperaturCurrentValue > MaximumTemperaturreglerCurrentValue)
                {
                    Merkmale.FestgelegtesMaximumTemperaturregler =
                        VorlaufTemperaturCurrentValue;
                    Merkmale.FestgelegteSicherheitsTemperaturBegrenzung =
                        null;
                }
                OnSetProperty();
            }
        }

        [TalrovelPropertyGridDependency]
        protected Func<HeizungsSystemTemperaturOptionenViewModel> GetHeizungsSystemTemperaturOptionenFunc { get; set; }

        /// <summary>
        /// True only when a user value is stored, not when the getter shows the system fallback.
        /// </summary>
        public bool VorlaufTemperaturIsUserValue => Merkmale.FestgelegteVorlaufTemperatur.HasValue;

        [Display(Name = "Rücklauftemperatur (°C)", GroupName = "Technische Daten", Order = 4)]
        [NichtBeschriftbar]
        public Temperatur? RücklaufTemperaturCurrentValue
        {
            get => Merkmale.FestgelegteRücklaufTemperatur is { } value ? value : GetHeizungsSystemTemperaturOptionenFunc.Invoke().RücklaufTemperaturWärmeerzeuger;
            set
            {
                Temperatur? clampedValue = null;
                if (value != null)
                {
                    if (value < Temperatur.FromGradC(MinRücklaufTempInGradC))
                    {
                        clampedValue = Temperatur.FromGradC(MinRücklaufTempInGradC);
                    }
                    else if (value > Temperatur.FromGradC(MaxRücklaufTempInGradC))
                    {
                        clampedValue = Temperatur.FromGradC(MaxRücklaufTempInGradC);
                    }
                    else
                    {
                        clampedValue = value;
                    }
                }
                // Unlike the flow setter, this leaves the thermostat and limiter values untouched.
                Merkmale.FestgelegteRücklaufTemperatur = clampedValue;
                OnSetProperty();
            }
        }

        public bool RücklaufTemperaturIsUserValue => Merkmale.FestgelegteRücklaufTemperatur.HasValue;

        [Display(Name = "Berechnete Rücklauftemperatur (°C)", GroupName = "Technische Daten", Order = 5)]
        [NichtBeschriftbar]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        public string BerechneteRücklaufTemperaturInGradC => $"{Model.BerechneteRücklaufTemperatur:G1}";

        [NichtBeschriftbar]
        [Display(Name = "Abgabeleistung (W)", GroupName = "Technische Daten", Order = 1)]
        [IstEingabeOptional]
        public Leistung? AbgabeLeistungInWattCurrentValue
        {
            get => Merkmale.AbgabeLeistung;
            set
            {
                // No clamping here: any value, including null to clear it, is stored as given.
                Merkmale.AbgabeLeistung = value;
                OnSetProperty();
            }
        }

        public bool AbgabeLeistungInWattIsUserValue => Merkmale.AbgabeLeistung.HasValue;

        [NichtBeschriftbar]
        [Display(Name = "Berechnete Leistung (W)", GroupName = "Technische Daten", Order = 2)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public string BerechneteLeistungInWatt => $"{Model.BerechneteLeistung:W0}";

        /// <summary>
        /// Runs DataAnnotations validation for the single named member against the candidate value.
        /// It throws a ValidationException carrying only the first error message and returns
        /// normally when no attribute rejects the value.
        /// </summary>
        public void ValidateProperty(string propertyName, object value)
        {
            var validationResults = new List<ValidationResult>();
            var validationContext = new ValidationContext(this)
            {
                MemberName = propertyName
            };
            Validator.TryValidateProperty(value, validationContext, validationResults);
            if (validationResults.Count > 0)
            {
                throw new ValidationException(validationResults[0].ErrorMessage);
            }
        }

        [NichtBeschriftbar]
        [Display(Name = "Inhalt (l)", GroupName = "Technische Daten", Order = 7)]
        [PropertyFormat(FormatStringMitEinheit = "{0:L1}l")]
        [IstEingabeOptional]
        public virtual Volumen? InhaltCurrentValue
        {
            get => Merkmale.FestgelegterInhalt;
            set
            {
                Merkmale.FestgelegterInhalt = value;
                OnSetProperty();
            }
        }

        public bool InhaltIsUserValue => Merkmale.FestgelegterInhalt.HasValue;

        [Display(Name = "Zeta-Wert (-)", GroupName = "Druckverlust", Order = 1)]
        [HatEmptyWaterMarkText]
        public ZetaWert? ZetaWertCurrentValue
        {
            get => Merkmale.ZetaWert;
            set
            {
                // Null is stored as ZetaWert.Zero, so clearing the field resets the coefficient to
                // zero rather than leaving it unset.
                Merkmale.ZetaWert = value ?? ZetaWert.Zero;
                OnSetProperty();
            }
        }

        /// <summary>
        /// A zero coefficient counts as not user-entered, which matches the setter turning null
        /// into zero.
        /// </summary>
        public bool ZetaWertIsUserValue => ZetaWertCurrentValue != null && ZetaWertCurrentValue != ZetaWert.Zero;

        [Display(Name = "Kv-Wert (m³/h)", GroupName = "Druckverlust", Order = 3)]
        public PickerViewModel KvsWert { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // Built after the base has bound the model because every delegate reads Merkmale of
            // the current model. The delegates supply an empty item list, show the stored Kv value
            // formatted in m³/h, parse typed text into a Kv value or clear it on null, report
            // whether a value exists, and open the Kv calculation dialog with the current value.
            KvsWert = new PickerViewModelMitAuswahlEditor<string, BauteilMitDatanormInfosPropertyEditorViewModel>(
                () => Enumerable.Empty<string>(),
                () => Merkmale.KvWert is { } value ? $"{value:MH}" : null,
                (value) => Merkmale.KvWert = value != null ? KvWertEditorFunctions.GetKvWertFromStringInM3PerHour(value) : (KvWert?)null,
                () => Merkmale.KvWert != null,
                (selectedItem, viewModels) => KvWertEditorFunctions.ShowKvWertBerechnungDialog(Merkmale.KvWert),
                () => true,
                null,
                true);
        }

        /// <summary>
        /// Injected helper that the picker delegates use for parsing and for the calculation
        /// dialog; it must be set before those delegates run.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        [Display(Name = "Druckverlust", GroupName = "Druckverlust", Order = 5)]
        [PropertyFormat(FormatStringMitEinheit = "{0:HP1} hPa")]
        [IstErgebnisProperty]
        public DruckVerlust? Druckverlust => DruckverlustUtils.TryGetDruckverlust((Core.PipeNetwork.Model.Bauteile.IRohrnetzBauteil)Model, TryGetTeilstreckeVonBauteil);

        [Display(Name = "Max. Temperaturregler (°C)", GroupName = "Technische Daten", Order = 10, Description = "Die am Regelthermostat des Wärmeerzeugers maximal einstellbare Temperatur.\r\nBestimmt damit die maximale Ausdehnung des Fluids.")]
        public Temperatur? MaximumTemperaturreglerCurrentValue
        {
            get => Merkmale.MaximumTemperaturregler;
            set
            {
                // Values below the current flow temperature are raised to it, so 60 °C with a flow
                // of 70 °C is stored as 70 °C; null clears the user value.
                Temperatur? selectedValue = null;
                if (value != null)
                {
                    if (value < VorlaufTemperaturCurrentValue)
                    {
                        selectedValue = VorlaufTemperaturCurrentValue;
                    }
                    else
                    {
                        selectedValue = value;
                    }
                }
                Merkmale.FestgelegtesMaximumTemperaturregler = selectedValue;
                // Compares the effective values after the store. If the maximum plus 5 K exceeds
                // the limiter, as with 90 °C + 5 K > 92 °C, the limiter's user value is cleared to
                // keep the 5 K gap; with either side null the lifted comparison is false and
                // nothing is cleared.
                if (Merkmale.MaximumTemperaturregler + Temperatur.FromGradC(5) >
                    Merkmale.SicherheitsTemperaturBegrenzung)
                {
                    Merkmale.FestgelegteSicherheitsTemperaturBegrenzung = null;
                }
                OnSetProperty();
            }
        }

        public bool MaximumTemperaturreglerIsUserValue =>
            Merkmale.FestgelegtesMaximumTemperaturregler.HasValue;

        [Display(Name = "Sicherheitstemperaturbegrenzer (°C)", GroupName = "Technische Daten", Order = 11, Description = "Einstellwert des am Wärmeerzeuger installierten Sicherheitstemperaturbegrenzers.\r\nMuss um mindestens 5K größer als 'Max. Temperaturregler' sein.\r\nBeeinflusst die Berechnung des Verdampfungsdrucks und damit die Auslegung des Membranausdehnungsgefäßes (MAG),\r\ninsbesondere wenn ein Wert von mehr als 100 Grad eingestellt wird.")]
        public Temperatur? SicherheitsTemperaturBegrenzungCurrentValue
        {
            get => Merkmale.SicherheitsTemperaturBegrenzung;
            set
            {
                Temperatur? selectedValue = null;
                if (value != null)
                {
                    // A value less than 5 K above the thermostat maximum is not stored but clears
                    // the user value, so a maximum of 90 °C with an input of 93 °C gives null.
                    // Values above WärmeErzeugerMerkmale.MaxSicherheitsTemperaturBegrenzung are
                    // capped to it, and if the maximum is null the sum is null and the first test
                    // is false.
                    if (value < MaximumTemperaturreglerCurrentValue + Temperatur.FromGradC(5))
                    {
                        selectedValue = null;
                    }
                    else if (value > WärmeErzeugerMerkmale.MaxSicherheitsTemperaturBegrenzung)
                    {
                        selectedValue = WärmeErzeugerMerkmale.MaxSicherheitsTemperaturBegrenzung;
                    }
                    else
                    {
                        selectedValue = value;
                    }
                }
                Merkmale.FestgelegteSicherheitsTemperaturBegrenzung = selectedValue;
                OnSetProperty();
            }
        }

        public bool SicherheitsTemperaturBegrenzungIsUserValue =>
            Merkmale.FestgelegteSicherheitsTemperaturBegrenzung.HasValue;

        [Display(Name = "Anlagenvolumen (l)", GroupName = "Berechnungsdaten", Order = 200)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public Volumen? Anlagenvolumen => Model.AnlagenVolumen;

        /// <summary>
        /// These label properties are hidden from the grid by Browsable(false) and read model
        /// values directly, each with its own format string and without the fallbacks of the
        /// editable properties.
        /// </summary>
        [Display(Name = "Vorgegebene Rücklauftemperatur")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringOhneEinheit = "{0:G}")]
        public Temperatur? VorgegebeneRücklaufTemperatur => this.Model.RücklaufTemperatur;

        [Display(Name = "Tatsächliche Rücklauftemperatur")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringOhneEinheit = "{0:G1}")]
        public Temperatur? BerechneteRücklaufTemperatur => this.Model.BerechneteRücklaufTemperatur;

        [Display(Name = "Abgabeleistung")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:KW0}KW")]
        public Leistung? AbgabeLeistung => this.Model.AbgabeLeistung;

        [Display(Name = "Benötigte Leistung")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:KW0}KW")]
        public Leistung? BenötigteLeistung => this.Model.BerechneteLeistung;

        [Display(Name = "Inhalt")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:L1}l")]
        public Volumen? Inhalt => this.Model.BauteilInhalt;
    }
}
