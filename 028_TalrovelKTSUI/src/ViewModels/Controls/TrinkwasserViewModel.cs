/*
 * Exposes the drinking-water temperatures and the peak flow held in the shared calculation options
 * as nullable numbers for editing, converting to and from the domain types on each access. Every
 * change notification first marks the document's calculation options as modified through the
 * controller factory. A separate PWH check gives a warning text below 60 °C that does not block
 * input, while the indexer enforces the hard ranges. The tooltip works out a suggested peak flow
 * from the consumption profiles.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Extensions;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Controls {
    public class TrinkwasserViewModel : TalrovelDialogViewModel {
        /// <summary>
        /// Hot-water limits: 30 to 70 °C is accepted, and values from 30 up to but not including 60
        /// produce the warning text.
        /// </summary>
        private const double EmpfohleneObergrenzePwhInGrad = 60.0;
        private const double ObergrenzePwhInGrad = 70;
        private const double UntergrenzePwhInGrad = 30.0;

        private readonly BerechnungsOptionen _berechnungsOptionen;
        /// <summary>
        /// Kept as a factory and invoked on each notification, so the controller is fetched anew
        /// every time.
        /// </summary>
        private readonly Func<KtsDocumentStateController> _ktsDocumentStateControllerFactory;

        public TrinkwasserViewModel(BerechnungsOptionen berechnungsOptionen, 
            Func<KtsDocumentStateController> ktsDocumentStateControllerFactory) {
            _berechnungsOptionen = berechnungsOptionen;
            _ktsDocumentStateControllerFactory = ktsDocumentStateControllerFactory;
        }

        [Required(ErrorMessage = "Es wird eine Eingabe für die PWC-Temperatur benötigt.", AllowEmptyStrings = false)]
        public double? PwcTemperaturInGradCelsius {
            // Reads and writes go straight to the options object with no local copy, so the getter
            // always shows its current value.
            get => _berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC?.InGradC;
            set {
                // Clearing the field writes null and raises a change notification, so the
                // document is marked modified.
                if (value == null) {
                    _berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC = null;
                    OnPropertyChanged();
                    return;
                }

                _berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC = Temperatur.FromGradC(value.Value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds the warning text, which is empty when no warning applies. Changing it also marks
        /// the options modified through the override below.
        /// </summary>
        private string _pwhKleiner60;

        public string PwhKleiner60 {
            get => _pwhKleiner60;
            set {
                if (_pwhKleiner60 != value) {
                    _pwhKleiner60 = value;
                    OnPropertyChanged();
                }
            }
        }

        [Required(ErrorMessage = "Es wird eine Eingabe für die Warmwassertemperatur benötigt.")]
        public double? PwhTemperaturInGradCelsius {
            get => _berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH?.InGradC;
            set {
                if (value == null) {
                    _berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH = null;
                    OnPropertyChanged();
                    PwhKleiner60 = ValidatePwhKleiner60();
                    return;
                }
                _berechnungsOptionen.ThermoBoxOptionen.TemperaturPWH = Temperatur.FromGradC(value.Value);
                OnPropertyChanged();
                // Recomputed after each change so the warning follows the new
                // temperature; it is cleared when the value is set to null.
                PwhKleiner60 = ValidatePwhKleiner60();
            }
        }

        [Required(ErrorMessage = "Es wird eine Eingabe für den Spitzenvolumenstrom benötigt.")]
        public double? SpitzenvolumenstromNachDINInLtrProSec {
            get => _berechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN?.InLtrProSek;
            set {
                if (value == null) {
                    _berechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN = null;
                    OnPropertyChanged();
                    return;
                }

                _berechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN = Volumenstrom.FromLtrProSek(value.Value);
                OnPropertyChanged();
            }
        }

        public string ToolTipSpitzenvolumenstrom {
            get {
                // A new Summenlinie is built on every read, so the tooltip follows the current
                // profiles.
                var summenlinie = new Summenlinie();
                
                foreach (var bedarfsprofil in _berechnungsOptionen.VerbrauchsProfile) {
                    // An unset cold-water temperature falls back to the default one.
                    bedarfsprofil.AddToSummenlinie(summenlinie, _berechnungsOptionen.ThermoBoxOptionen.TemperaturPWC ?? BerechnungsOptionen.DefaultKaltwasserTemperatur, bedarfsprofil.GetDefaultWarmwasserTemperatur());
                }
                // Called after all profiles are added and before SpitzenLeistung is read.
                summenlinie.AktualisiereEntnahmen();

                // The conversion uses the default cold and warm temperatures, not the entered PWC
                // or PWH values.
                var volumenstrom = Wasser.Fluid.ConvertLeistungToVolumenstrom(summenlinie.SpitzenLeistung, BerechnungsOptionen.DefaultKaltwasserTemperatur, BerechnungsOptionen.DefaultWarmwasserTemperatur);

                // Shown with one decimal, so 1.26 l/s appears as 1.3.
                return $"Volumenstrom aus Bedarfsprofil(en): {volumenstrom.InLtrProSek:F1} l/s";
            }            
        }

        public override string this[string columnName] {
            get {
                switch (columnName) {
                    case nameof(PwhTemperaturInGradCelsius):
                        // Null makes both lifted comparisons false, so it passes here and reaches
                        // the validator below. An out-of-range value such as 75 °C also sets
                        // PropertyValidator.IsValid to false.
                        if (PwhTemperaturInGradCelsius < UntergrenzePwhInGrad ||
                            PwhTemperaturInGradCelsius > ObergrenzePwhInGrad) {
                            PropertyValidator.IsValid = false;
                            return $"Die PWH-Temperatur muss zwischen {UntergrenzePwhInGrad} °C und {ObergrenzePwhInGrad} °C liegen.";
                        }
                        break;
                    case nameof(SpitzenvolumenstromNachDINInLtrProSec):
                        // The bounds are inclusive: 0.01 and 10 l/s pass, and 0.005 fails.
                        if (SpitzenvolumenstromNachDINInLtrProSec < 0.01 || SpitzenvolumenstromNachDINInLtrProSec > 10)
                            return "Bitte geben Sie einen Wert zwischen 0,01 l/s und 10 l/s ein.";
                        break;
                    case nameof(PwcTemperaturInGradCelsius):
                        // Accepts 5 to 25 °C inclusive. Unlike the PWH case, this leaves
                        // PropertyValidator.IsValid unchanged.
                        if (PwcTemperaturInGradCelsius < 5 || PwcTemperaturInGradCelsius > 25)
                            return "Die PWC-Temperatur muss zwischen 5° und 25° liegen.";
                        break;
                }

                return PropertyValidator.Validate(columnName);
            }
        }

        /// <summary>
        /// Returns the warning when PWH is at least 30 and below 60, for example 55 °C. At 60 °C or
        /// above, or below 30, it returns an empty string, since the indexer handles out-of-range
        /// values.
        /// </summary>
        public string ValidatePwhKleiner60() {
            if (PwhTemperaturInGradCelsius >= UntergrenzePwhInGrad 
                && PwhTemperaturInGradCelsius < EmpfohleneObergrenzePwhInGrad) {
                return "Die Temperatur des Trinkwassers warm entspricht nicht den allgemein anerkannten Regeln der Technik (DIN EN 1988-200 und DVGW-Arbeitsblatt W 551).\nEmpfohlen: PWH sollte nicht unter 60°C liegen";
            }
            return string.Empty;
        }

        protected override void OnPropertyChanged(string propertyName = null) {
            // The options are marked modified before listeners are notified. With a null factory
            // the marking is skipped, but the event is still raised.
            _ktsDocumentStateControllerFactory?.Invoke().SetBerechnungsoptionenToModified();
            base.OnPropertyChanged(propertyName);
        }
    }
}
