/*
 * Backs a dialog for heat-generator input. Angle count, return temperature, pipe length and pipe
 * product line live in fields of this class, while output, flow temperatures, the three-way valve
 * and the cycle target are read and written through a wrapper built over the document's
 * calculation options. Option-backed setters convert plain numbers into domain types, call
 * Modified so the document controller marks the options as changed, and then raise
 * PropertyChanged. The string indexer supplies range and cross-field validation messages and
 * otherwise defers to PropertyValidator. Tooltip text and the heater image are recomputed on each
 * read, and Refresh re-raises every binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using Talrovel.KTS.Products.Produktfolgen.Model;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
    public class WärmeerzeugungViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// Product lines loaded once in the constructor for the pipe-material choice.
        /// </summary>
        private readonly IEnumerable<Produktfolge> _availableRohrFolgen;
        private readonly IKtsImageGenerator _imageGenerator;

        private readonly KtsDocumentStateController _ktsDocumentStateController;

        /// <summary>
        /// These three fields and _selectedProduktfolge belong to this view model only; their
        /// setters do not call Modified, and nothing in this class copies them into the document
        /// options.
        /// </summary>
        private int? _anzahlWinkel;
        private double? _auslegungsPrimärkreisRücklaufTemperatur;
        private double _rohrlängeInMetern;

        private Produktfolge _selectedProduktfolge;

        public WärmeerzeugungViewModel(
            IProduktfolgenRepository produktfolgenRepository,
            Func<KtsDocumentStateController> ktsDocumentStateControllerFactory,
            IKtsImageGenerator imageGenerator)
        {
            _imageGenerator = imageGenerator;
            // The factory is invoked once, and its result is kept for the lifetime of this view
            // model.
            _ktsDocumentStateController = ktsDocumentStateControllerFactory();


            _availableRohrFolgen = produktfolgenRepository.GetProduktfolgen("HZ-ROHRSYSTEM");
            // FirstOrDefault leaves the selection null when the repository returns no product
            // lines.
            SelectedProduktfolge = _availableRohrFolgen.FirstOrDefault();
        }


        [Required(ErrorMessage = "Es wird eine Eingabe für die Winkelanzahl benötigt")]
        public int? AnzahlWinkel
        {
            get => _anzahlWinkel;
            set 
            {
                if (_anzahlWinkel == value) return;

                _anzahlWinkel = value;

                OnPropertyChanged(nameof(AnzahlWinkel));
            }
        }


        public double? AuslegungsPrimärkreisRücklaufTemperatur
        {
            get => _auslegungsPrimärkreisRücklaufTemperatur;
            set
            {
                if (_auslegungsPrimärkreisRücklaufTemperatur == value ) return;

                _auslegungsPrimärkreisRücklaufTemperatur = value;

                OnPropertyChanged(nameof(AuslegungsPrimärkreisRücklaufTemperatur));
            }
        }

        public IEnumerable<Produktfolge> AvailableRohrFolgen => _availableRohrFolgen;

        /// <summary>
        /// A new wrapper is created on every read around the document's BerechnungsOptionen, so the
        /// option-backed properties below keep no copy of their values in this class.
        /// </summary>
        public BerechnungsOptionenViewModel BerechnungsOptionenViewModel =>
            new BerechnungsOptionenViewModel(_ktsDocumentStateController.KtsDocumentData.BerechnungsOptionen);

        [Required(ErrorMessage = "Es wird eine Eingabe für das die Leistung des Wärmeerzeugers benötigt")]
        public double? LeistungWärmeErzeugerInkW
        {
            // The null-conditional makes the getter return null when no output is set.
            get => BerechnungsOptionenViewModel.LeistungWärmeErzeuger?.InKW;
            set
            {
                // In a lifted comparison, null and a number count as different, so both clearing a
                // set value and setting a cleared one pass. A null value clears the option; any
                // other value is converted with Leistung.FromKW.
                if (BerechnungsOptionenViewModel.LeistungWärmeErzeuger?.InKW != value)
                {
                    if (value == null)
                        BerechnungsOptionenViewModel.LeistungWärmeErzeuger = null;
                    else BerechnungsOptionenViewModel.LeistungWärmeErzeuger = Common.Domaintypes.Leistung.FromKW(value.Value);

                    Modified();
                    OnPropertyChanged(nameof(LeistungWärmeErzeugerInkW));
                }
            }
        }

        [Required(ErrorMessage = "Es wird eine Eingabe für die Vorlauftemperatur im Desinfektionsfall benötigt")]
        public double? MaximaleWärmequellenVorlaufTemperaturDesinfektionInGrad
        {
            get => BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperaturDesinfektion?.InGradC;
            set
            {
                // Same pattern as the output setter, with the value stored in degrees Celsius
                // through Temperatur.FromGradC.
                if (BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperaturDesinfektion?.InGradC != value)
                {
                    if (value == null)
                        BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperaturDesinfektion = null;
                    else BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperaturDesinfektion = Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(value.Value);

                    Modified();
                    OnPropertyChanged(nameof(MaximaleWärmequellenVorlaufTemperaturDesinfektionInGrad));
                }
            }
        }

        [Required(ErrorMessage = "Es wird eine Eingabe für die Vorlauftemperatur benötigt")]
        public double? MaximaleWärmequellenVorlaufTemperaturInGrad
        {
            get => BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperatur?.InGradC;
            set
            {
                // Same pattern again, for the normal-operation flow temperature.
                if (BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperatur?.InGradC != value)
                {
                    if (value == null)
                        BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperatur = null;
                    else BerechnungsOptionenViewModel.MaximaleWärmequellenVorlaufTemperatur = Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(value.Value);

                    Modified();
                    OnPropertyChanged(nameof(MaximaleWärmequellenVorlaufTemperaturInGrad));
                }
            }
        }

        public bool MitDreiwegeVentil
        {
            // Like the other option-backed setters, this one calls Modified, so toggling the valve
            // alone flags the options as changed.
            get => BerechnungsOptionenViewModel.PrimärkreisOptionen.MitDreiwegeVentil;
            set
            {
                if (BerechnungsOptionenViewModel.PrimärkreisOptionen.MitDreiwegeVentil == value) return;
                BerechnungsOptionenViewModel.PrimärkreisOptionen.MitDreiwegeVentil = value;
                Modified();
                OnPropertyChanged(nameof(MitDreiwegeVentil));
            }
        }

        [Required(ErrorMessage = "Das Feld 'summierte Rohrlänge' wird benötigt")]
        public double RohrlängeInMeter
        {
            get => _rohrlängeInMetern;
            set
            {
                // This value is not option-backed, so changing the length neither calls Modified
                // nor touches the document.
                if (_rohrlängeInMetern != value)
                {
                    _rohrlängeInMetern = value;
                    OnPropertyChanged(nameof(RohrlängeInMeter));
                }
            }
        }

        [Required(ErrorMessage = "Bitte wählen Sie den Werkstoff der Rohrleitungen")]
        public Produktfolge SelectedProduktfolge
        {
            get => _selectedProduktfolge;
            set
            {
                if (value == _selectedProduktfolge) return;
                _selectedProduktfolge = value;
                OnPropertyChanged(nameof(SelectedProduktfolge));
            }
        }

        [Required(ErrorMessage = "Es wird eine Eingabe für die Solltaktung benötigt")]
        public int? Solltaktung
        {
            get => BerechnungsOptionenViewModel.Solltaktung;
            set
            {
                // Unlike the other option-backed setters, this one has no equality check, so
                // assigning the same value still calls Modified and raises PropertyChanged.
                if(value == null) BerechnungsOptionenViewModel.Solltaktung = null;
                else BerechnungsOptionenViewModel.Solltaktung = (int) value;
                Modified();
                OnPropertyChanged(nameof(Solltaktung));
            }
        }

        public string ToolTipLeistungWärmeerzeuger
        {
            get
            {
                // The tooltip is recomputed from the current options on every read, and the third
                // out value is discarded. F0 prints whole kilowatts, so 12.6 shows as 13 kW.
                KtsBerechnungsService.CalcMinMaxLeistungenWärmeerzeuger(BerechnungsOptionenViewModel.BerechnungsOptionen,
                    out var minLeistungNeeded, out var spitzenLast, out _);
                
                return string.Format("Minimal notwendige Wärmeerzeugerleistung: {0:F0} kW\r\nSpitzenbedarf: {1:F0} kW",
                    minLeistungNeeded.InKW, spitzenLast.InKW);
            }
        }

        public string ToolTipMaximaleWärmequellenVorlaufTemperaturInGrad =>
            "Die maximale Vorlauftemperatur der Wärmequelle muss zwischen 32 °C und 95 °C liegen";

        public string ToolTipMaximaleWärmequellenVorlaufTemperaturInGradDesinfektion=>
            "Die maximale Vorlauftemperatur der Wärmequelle im Fall der Desinfektion muss zwischen 75 °C und 95 °C liegen";

        /// <summary>
        /// A new image is generated on every read; the cast throws InvalidCastException if the
        /// returned object is not a Bitmap.
        /// </summary>
        public Bitmap WärmeerzeugerBitmap => (Bitmap) _imageGenerator.GenerateWärmeerzeugerImage();

        /// <summary>
        /// Gets the validation error message for a specified properties.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns></returns>
        public override string this[string columnName]
        {
            get
            {
                // The explicit checks below return the first failing message; when none applies,
                // break falls through to PropertyValidator.Validate. A comparison with a null
                // nullable value is false, so an empty field skips these range checks.
                switch (columnName)
                {
                    case nameof(MaximaleWärmequellenVorlaufTemperaturDesinfektionInGrad):
                        // The bounds are inclusive: 75 and 95 pass, while 74.9 or 95.1 fail.
                        if (MaximaleWärmequellenVorlaufTemperaturDesinfektionInGrad < 75 ||
                            MaximaleWärmequellenVorlaufTemperaturDesinfektionInGrad > 95)
                            return $"Die Wärmeerzeugervorlauftemperatur für die Desinfektion muss zwischen {75} °C und {95} °C liegen";

                        break;

                    case nameof(MaximaleWärmequellenVorlaufTemperaturInGrad):
                        // A missing hot-water temperature makes this comparison false and skips it.
                        if (MaximaleWärmequellenVorlaufTemperaturInGrad <
                            BerechnungsOptionenViewModel.ThermoBoxOptionen.TemperaturPWH?.InGradC)
                            return $"Die Maximale Vorlauftemp. muss höher als PWH Temperatur von {BerechnungsOptionenViewModel.ThermoBoxOptionen.TemperaturPWH.Value} sein";

                        // This runs only after the PWH test: with PWH at 60 °C a flow value of 55
                        // gets the PWH message, while 30 with no PWH set gets this range message.
                        if (MaximaleWärmequellenVorlaufTemperaturInGrad < 32 ||
                            MaximaleWärmequellenVorlaufTemperaturInGrad > 95)
                            return $"Die Vorlauftemperatur muss zwischen {32} °C und {95} °C liegen";
                        break;
                    case nameof(LeistungWärmeErzeugerInkW):
                        // Only the minimum output is needed here. Below it, the tooltip text is
                        // returned as the error, and that text recomputes the same minimum along
                        // with the peak load.
                        KtsBerechnungsService.CalcMinMaxLeistungenWärmeerzeuger(BerechnungsOptionenViewModel.BerechnungsOptionen,
                            out var minLeistungNeeded, out _, out _);

                        if (LeistungWärmeErzeugerInkW < minLeistungNeeded.InKW)
                            return ToolTipLeistungWärmeerzeuger;

                        // The upper limit is 100000 kW, and 100000 itself passes.
                        if(LeistungWärmeErzeugerInkW >100000)
                            return "Die maximale Wärmeerzeugerleistung darf höchstens 100.000 kW betragen";
                        break;
                    case nameof(AuslegungsPrimärkreisRücklaufTemperatur):
                        // This property has no Required attribute, so a missing value is reported
                        // here directly.
                        if (AuslegungsPrimärkreisRücklaufTemperatur == null)
                            return "Die Rücklauftemperatur fehlt";

                        // The check uses <=, so equal temperatures fail: flow 60 and return 60
                        // give this message. A missing flow temperature skips the check.
                        if (MaximaleWärmequellenVorlaufTemperaturInGrad <= AuslegungsPrimärkreisRücklaufTemperatur)
                            return "Die Rücklauftemperatur muss kleiner sein als die Vorlauftemperatur";

                        // The return temperature must lie between the ThermoBox PWC and PWH
                        // temperatures, and each bound is skipped when that temperature is not
                        // set.
                        if (AuslegungsPrimärkreisRücklaufTemperatur <
                            BerechnungsOptionenViewModel.ThermoBoxOptionen.TemperaturPWC?.InGradC)
                            return "Die Rücklauftemperatur muss größer sein als die PWC-Temperatur";

                        if (AuslegungsPrimärkreisRücklaufTemperatur >
                            BerechnungsOptionenViewModel.ThermoBoxOptionen.TemperaturPWH?.InGradC)
                            return "Die Rücklauftemperatur muss kleiner sein als die PWH-Temperatur";

                        break;
                    case nameof(AnzahlWinkel):
                        // The valid range is 0 to 20 inclusive, and a null count skips both
                        // checks.
                        if (AnzahlWinkel < 0)
                            return "Die Anzahl der Winkel darf nicht negativ sein";
                        if (AnzahlWinkel > 20)
                            return "Die maximale Anzahl an Winkeln darf nicht mehr als 20 betragen";
                        break;
                    case nameof(RohrlängeInMeter):
                        // The default of 0 fails here, so the field shows an error until at least
                        // 0.001 m (1 mm) is entered; 40 m is the inclusive upper limit.
                        if (RohrlängeInMeter < 0.001)
                        {
                            return "Die summierte Rohrlänge muss mindestens 1 Millimeter betragen";
                        }

                        if (RohrlängeInMeter > 40)
                        {
                            return "Die maximale Rohrlänge darf nicht mehr als 40 m betragen";
                        }

                        break;

                    case nameof(Solltaktung):
                        // The valid range is 1 to 48 inclusive, so 0 or 49 fail.
                        if (Solltaktung < 1 || Solltaktung > 48)
                            return "Die Solltaktung muss zwischen 1 und 48 liegen";

                        break;
                }

                // The remaining rules, and every property without a case above, come from the base
                // PropertyValidator.
                return PropertyValidator.Validate(columnName);
            }
        }

        /// <summary>
        /// An empty property name makes WPF re-read all bindings, which recomputes the tooltip and
        /// regenerates the bitmap.
        /// </summary>
        public void Refresh() => OnPropertyChanged(string.Empty);

        private void Modified()
        {
            // This marks the document's calculation options as modified and is skipped when no
            // controller is held.
            if (_ktsDocumentStateController != null)
                _ktsDocumentStateController.SetBerechnungsoptionenToModified();
        }

     
    }
}
