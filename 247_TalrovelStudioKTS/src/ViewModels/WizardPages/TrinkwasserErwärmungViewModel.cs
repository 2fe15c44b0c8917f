/*
 * Edits the drinking-water-heating options of the wizard's second page and writes every value
 * directly into the shared BerechnungsOptionen.ThermoBoxOptionen. The Required and Range
 * attributes and the column indexer together supply validation messages, and IsPageValid checks
 * all properties through PropertyValidator. A PWH temperature is accepted by the indexer when it
 * lies between a derived lower bound and 65 °C. A separate warning text, PwhKleiner60, is
 * refreshed whenever PWH changes and is non-empty for values from 40 °C up to, but not including,
 * 60 °C. The tooltip for peak flow and the water-quality dialog are produced on demand through
 * injected collaborators.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Patterns.MVVM;
using Talrovel.Common.UiServices.MessageBox;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.Validation;
using Talrovel.KTS.Exports;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Studio.KTS.ViewModels.Dialogs;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    public class TrinkwasserErwärmungViewModel : KtsWizardPageViewModel
    {
        /// <summary>
        /// Values from 40 up to this limit are accepted but produce the PwhKleiner60 warning.
        /// </summary>
        private const double EmpfohleneObergrenzePwhInGrad = 60d;

        /// <summary>
        /// Used as both the floor of the indexer's lower bound and the start of the warning range.
        /// </summary>
        private const double UntergrenzePwhInGrad = 40;

        private const double ObergrenzePwhInGrad = 65;

        private readonly IKtsBerechnungsService _ktsBerechnungsService;

        private readonly Func<IDialogViewer<WasserqualitätViewModel>> _wasserqualitätViewerFactory;

        private string _pwhKleiner60;

        public TrinkwasserErwärmungViewModel(
            IKtsBerechnungsService ktsBerechnungsService, 
            Func<IDialogViewer<WasserqualitätViewModel>> wasserqualitätViewerFactory) 
            : base("Trinkwassererwärmung (2 von 7)",1)
        {
            ShowAusfuehrungsInfoCommand = new DelegateCommand(ShowAusfuehrungsInfo);
            _ktsBerechnungsService = ktsBerechnungsService;
            _wasserqualitätViewerFactory = wasserqualitätViewerFactory;
        }

        /// <summary>
        /// Only TemperaturPWHInGrad gets a custom check here. Every other column, and a PWH value
        /// that passes, falls through to the base validation.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (columnName == nameof(TemperaturPWHInGrad))
                {
                    // The lower bound is the circulation profile's PWH temperature plus 2, but
                    // never below 40. A profile value of 55 gives 57, and 30 gives 40.
                    double untergrenzePwhAbhängigVonTemperaturPwcInGrad =
                        Math.Max(BerechnungsOptionen.ZirkulationsProfil.TemperaturPWH_C.Value.InGradC + 2,
                            UntergrenzePwhInGrad);

                    // When TemperaturPWHInGrad is null, both comparisons are false, so an empty
                    // field is left to the Required check in the base.
                    if (TemperaturPWHInGrad < untergrenzePwhAbhängigVonTemperaturPwcInGrad ||
                        TemperaturPWHInGrad > ObergrenzePwhInGrad)
                    {
                        // The failure is also recorded on the validator, not just returned as
                        // text.
                        PropertyValidator.IsValid = false;
                        return
                            $"Die PWH-Temperatur muss zwischen {untergrenzePwhAbhängigVonTemperaturPwcInGrad} °C und {ObergrenzePwhInGrad} °C liegen.";
                    }
                }

                return base[columnName];
            }
        }

        [Required(ErrorMessage = "Das Feld 'Maximal zulässiger Druckverlust' wird benötigt.")]
        public Druck? MaximalerDruckVerlust
        {
            get { return BerechnungsOptionen.ThermoBoxOptionen.MaximalerDruckVerlust; }
            // Values are written straight into the shared options object, so there is no local
            // copy to keep in sync.
            set
            {
                if (!value.HasValue)
                {
                    BerechnungsOptionen.ThermoBoxOptionen.MaximalerDruckVerlust = null;
                }
                else if (BerechnungsOptionen.ThermoBoxOptionen.MaximalerDruckVerlust == null ||
                         BerechnungsOptionen.ThermoBoxOptionen.MaximalerDruckVerlust != value)
                {
                    BerechnungsOptionen.ThermoBoxOptionen.MaximalerDruckVerlust = value;
                    OnPropertyChanged(nameof(MaximalerDruckVerlust));
                }
            }
        }

        public string PwhKleiner60
        {
            get { return _pwhKleiner60; }
            set
            {
                if (_pwhKleiner60 != value)
                {
                    _pwhKleiner60 = value;
                    OnPropertyChanged(nameof(PwhKleiner60));
                }
            }
        }

        public ThermoBoxAusführung SelectedThermoBoxAusführung
        {
            get { return BerechnungsOptionen.ThermoBoxOptionen.SelectedThermoBoxAusführung; }
            set
            {
                // Returning early keeps the information box from reappearing when the same choice
                // is set again.
                if (BerechnungsOptionen.ThermoBoxOptionen.SelectedThermoBoxAusführung == value)
                {
                    return;
                }

                BerechnungsOptionen.ThermoBoxOptionen.SelectedThermoBoxAusführung = value;

                // The water-quality notice appears each time the selection changes to the
                // copper-brazed plate heat exchanger.
                if (BerechnungsOptionen.ThermoBoxOptionen.SelectedThermoBoxAusführung == ThermoBoxAusführung.KupfergelöteterPlattenwärmeübertrager)
                {
                    StudioDialogs.ShowMessageBox("Bitte überprüfen Sie, ob die Wasserqualität für einen kupfergelöteten Plattenwärmeübetrager geeignet ist !",
                        "Information", StudioMessageBoxButton.OK, StudioMessageBoxImage.Information, StudioMessageBoxResult.OK);

                }
            }
        }

        public ICommand ShowAusfuehrungsInfoCommand { get; set; }

        [Required(ErrorMessage = "Das Feld 'Spitzenvolumenstrom nach DIN' wird benötigt.")]
        [Range(typeof(Volumenstrom), "0", "99999999", ErrorMessage = "Bitte geben Sie einen Wert größer als 0 ein.")]
        public Volumenstrom? SpitzenvolumenstromNachDIN
        {
            get
            {
                return ThermoBoxOptionen.SpitzenvolumenstromNachDIN;
            }
            set
            {
                if (ThermoBoxOptionen.SpitzenvolumenstromNachDIN == value)
                {
                    return;
                }

                ThermoBoxOptionen.SpitzenvolumenstromNachDIN = value;
                OnPropertyChanged(nameof(SpitzenvolumenstromNachDIN));
            }
        }

        [Required(ErrorMessage = "Das Feld 'Temperatur PWC' wird benötigt.", AllowEmptyStrings = false)] 
        [Range(5, 25, ErrorMessage = "Die PWC-Temperatur muss zwischen 5° und 25° liegen.")]
        public double? TemperaturPWCInGrad
        {
            get
            {
                return ThermoBoxOptionen.TemperaturPWC?.InGradC;
            }
            set
            {
                if (!value.HasValue)
                {
                    ThermoBoxOptionen.TemperaturPWC = null;
                }
                else if (!ThermoBoxOptionen.TemperaturPWC.HasValue || ThermoBoxOptionen.TemperaturPWC.Value.InGradC != value)
                {
                    ThermoBoxOptionen.TemperaturPWC = Temperatur.FromGradC(value.Value);
                    OnPropertyChanged(nameof(TemperaturPWCInGrad));

                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Temperatur PWH' wird benötigt.")]
        public double? TemperaturPWHInGrad
        {
            get
            {
                return ThermoBoxOptionen.TemperaturPWH?.InGradC;
            }
            set
            {
                if (!value.HasValue)
                {
                    ThermoBoxOptionen.TemperaturPWH = null;
                }
                else if (!ThermoBoxOptionen.TemperaturPWH.HasValue || ThermoBoxOptionen.TemperaturPWH.Value.InGradC != value)
                {
                    ThermoBoxOptionen.TemperaturPWH = Temperatur.FromGradC(value.Value);
                    OnPropertyChanged(nameof(TemperaturPWHInGrad));
                    // The warning is recomputed only here, after the new value is stored, so it
                    // always reflects the current PWH.
                    PwhKleiner60 = ValidatePwhKleiner60();
                }
            }
        }

        public ThermoBoxOptionen ThermoBoxOptionen => BerechnungsOptionen.ThermoBoxOptionen;

        public string ToolTipSpitzenvolumenstrom
        {
            // Recomputed on every read: the service builds a Summenlinie from the current options,
            // and its peak power without circulation is converted to a water flow.
            get
            {
                Summenlinie summenLinie = _ktsBerechnungsService.CreateSummenLinie(BerechnungsOptionen);
                // The conversion uses the default cold and warm water temperatures from the
                // options, not the values entered on this page.
                Volumenstrom volumenstrom = Common.Physics.Extensions.FluidEnergieExtensions.ConvertLeistungToVolumenstrom(Common.Physics.Fluids.Wasser.Fluid,
                    summenLinie.SpitzenLeistungOhneZirkulation, BerechnungsOptionen.DefaultKaltwasserTemperatur, BerechnungsOptionen.DefaultWarmwasserTemperatur);
                return $"Volumenstrom aus Bedarsprofil(e): {volumenstrom.InLtrProSek:F1} l/s";
            }
        }

        public string ValidatePwhKleiner60()
        {
            // Examples: 55 returns the warning, 60 returns an empty string, and 38 returns an
            // empty string because the indexer's range error covers it instead.
            if (TemperaturPWHInGrad >= UntergrenzePwhInGrad && TemperaturPWHInGrad < EmpfohleneObergrenzePwhInGrad)
            {
                return "Die Temperatur des Trinkwassers warm entspricht nicht den allgemein anerkannten Regeln der Technik (DIN EN 1988-200 und DVGW-Arbeitsblatt W 551).\nEmpfohlen: PWH sollte nicht unter 60°C liegen";
            }
            return string.Empty;
        }

        protected override bool IsPageValid()
        {
            return PropertyValidator.ValidateAllProperties();
        }

        private void ShowAusfuehrungsInfo()
        {
            // A new viewer comes from the factory on each call, so no dialog instance is reused.
            _wasserqualitätViewerFactory.Invoke().ShowDialog();
        }
    }
}
