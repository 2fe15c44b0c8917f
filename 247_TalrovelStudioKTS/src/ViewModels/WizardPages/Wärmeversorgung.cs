/*
 * Fourth wizard page, for the heat supply settings of the calculation. Every property reads and
 * writes a field of the shared BerechnungsOptionen, converting to and from the domain unit types.
 * Change notifications are raised only when the value really changes. Attribute rules check
 * ranges, and the indexer adds two cross-field checks: the supply temperature must not be below
 * the hot water temperature, and the generator output must reach the minimum taken from the
 * summation line built by the calculation service. A failed cross-check also sets
 * PropertyValidator.IsValid to false, which IsPageValid reads before it validates again.
 */
namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    using System;
    using System.Linq;

    using DataAnnotationsExtensions;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.KTS.Exports;
    using Talrovel.KTS.Services.Berechnung;

    public class WärmeversorgungViewModel : KtsWizardPageViewModel
    {
        #region FIELDS

        /// <summary>
        /// Used by the indexer and by the tooltip to build a summation line from the current
        /// options each time they are read.
        /// </summary>
        private readonly IKtsBerechnungsService _ktsBerechnungsService;

        #endregion

        #region CONSTRUCTORS

        public WärmeversorgungViewModel(IKtsBerechnungsService ktsBerechnungsService)
            : base("Wärmeversorgung (4 von 7)", 3)
        {
            _ktsBerechnungsService = ktsBerechnungsService;
        }

        #endregion

        #region PROPERTIES

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'Anzahl der Winkel' wird benötigt.")]
        [Min(0, ErrorMessage = "Die Anzahl der Winkel darf nicht negativ sein")]
        public int? AnzahlWinkel
        {
            get => BerechnungsOptionen.PrimärkreisOptionen.AnzahlWinkel;

            set
            {
                // A null entry is ignored, so clearing the field keeps the previous count in the
                // options.
                if (!value.HasValue)
                {
                    return;
                }

                BerechnungsOptionen.PrimärkreisOptionen.AnzahlWinkel = value.Value;
                OnPropertyChanged();
            }
        }

        public override string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "MaximaleWärmequellenVorlaufTemperaturInGrad":
                        // The comparison is lifted over a nullable value. When TemperaturPWH is
                        // null it is false and no error is shown. With 60 °C hot water, an entry
                        // of 55 produces the message and an entry of 65 does not.
                        if (MaximaleWärmequellenVorlaufTemperaturInGrad < BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH?.InGradC)
                        {
                            // This is set before returning so that IsPageValid rejects the page
                            // even if the indexer is not queried again.
                            PropertyValidator.IsValid = false;
                            return $"Die Maximale Vorlauftemp. muss höher als PWH Temperatur von {BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value} sein";
                        }

                        break;

                    case "LeistungWärmeErzeugerInkW":
                        {
                            // The summation line is rebuilt from the options on every validation
                            // of this field, so the limit follows any change to other options made
                            // earlier.
                            var summenlinie = _ktsBerechnungsService.CreateSummenLinie(BerechnungsOptionen);
                            var minimaleWärmeerzeugerleistung = GetMinimaleLeistungWärmeerzeuger(summenlinie).InKW;
                            if (LeistungWärmeErzeugerInkW < minimaleWärmeerzeugerleistung)
                            {
                                PropertyValidator.IsValid = false;
                                return ToolTipLeistungWärmeerzeuger;
                            }

                            break;
                        }
                }

                // Names not handled above, and handled names that pass, fall through to the base
                // indexer and its attribute checks.
                return base[columnName];
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'LeistungWärmeErzeuger' wird benötigt.")]
        [Max(100000.0, ErrorMessage = "Die maximale Wärmeerzeugerleistung darf höchstens 100.000 kW betragen.")]
        public double LeistungWärmeErzeugerInkW
        {
            get => BerechnungsOptionen.LeistungWärmeErzeuger.InKW;
            set
            {
                // The pattern with var always matches. It only names the current value, so the
                // options are replaced and the change raised only when the value differs.
                if (BerechnungsOptionen.LeistungWärmeErzeuger.InKW is var original && original != value)
                {
                    // The options store a Leistung, so the kW number is wrapped again and the
                    // getter converts back through InKW.
                    BerechnungsOptionen.LeistungWärmeErzeuger = Leistung.FromKW(value);
                    OnPropertyChanged();
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'MaximaleWärmequellenVorlaufTemperaturDesinfektion' wird benötigt.")]
        [Min(75.0, ErrorMessage = "Die Wärmeerzeugervorlauftemperautr für die Desinfektion muss mindestens 75 °C betragen.")]
        public double MaximaleWärmequellenVorlaufTemperaturDesinfektionInGrad
        {
            get => BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion.InGradC;
            set
            {
                if (BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion.InGradC is var original && original != value)
                {
                    BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion = Temperatur.FromGradC(value);
                    OnPropertyChanged();
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'MaximaleWärmequellenVorlaufTemperatur' wird benötigt.")]
        [System.ComponentModel.DataAnnotations.Range(40, 100, ErrorMessage = "Die Temperatur muss zwischen 40°C und 100 °C liegen.")]
        public double MaximaleWärmequellenVorlaufTemperaturInGrad
        {
            get => BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur.InGradC;
            set
            {
                if (BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur.InGradC is var original && original != value)
                {
                    BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur = Temperatur.FromGradC(value);
                    OnPropertyChanged();
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'Spreizung' wird benötigt.")]
        [System.ComponentModel.DataAnnotations.Range(10, 50, ErrorMessage = "Die Spreizung muss zwischen 10K und 50K liegen.")]
        public double SpreizungInKelvin
        {
            get => BerechnungsOptionen.Spreizung.InKelvin;
            set
            {
                if (BerechnungsOptionen.Spreizung.InKelvin is var original && original != value)
                {
                    BerechnungsOptionen.Spreizung = TemperaturDifferenz.FromKelvin(value);
                    OnPropertyChanged();
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Bitte passen Sie die Druckstufe an Ihre Anlage an")]
        public Druckstufe? MaximalHeizungsseitigerBetriebsdruckInBar
        {
            get => BerechnungsOptionen.ThermoTankOptionen.MaximalHeizungsseitigerBetriebsdruckInBar;
            set
            {
                BerechnungsOptionen.ThermoTankOptionen.MaximalHeizungsseitigerBetriebsdruckInBar = value;
                OnPropertyChanged();
            }
        }

        public bool MitDreiwegeVentil
        {
            get => BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil;
            set
            {
                if (BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil != value)
                {
                    BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil = value;
                    OnPropertyChanged();
                    // Changing the valve setting also resets the return buffer volume: 30 % with
                    // the three-way valve and 10 % without. Both defaults meet the Min(10) rule
                    // below, and an earlier manual value is overwritten.
                    RücklaufPufferVolumenInProzent = (MitDreiwegeVentil) ? (30) : (10);
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'summierte Rohrlänge' wird benötigt.")]
        [Min(0.0001, ErrorMessage = "Die summierte Rohrlänge muss mindestens 1 Millimeter betragen")]
        public double RohrlängeInMeter
        {
            get => BerechnungsOptionen.PrimärkreisOptionen.Rohrlänge.InMeter;
            set
            {
                if (BerechnungsOptionen.PrimärkreisOptionen.Rohrlänge.InMeter is var original && original != value)
                {
                    // The Min rule allows down to 0.0001 m, which the error text gives as 1
                    // millimetre. Values below that still reach the options and are only reported
                    // as invalid.
                    BerechnungsOptionen.PrimärkreisOptionen.Rohrlänge = new Länge(value);
                    OnPropertyChanged();
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'Rücklaufpuffervolumen' wird benötigt.")]
        [Min(10, ErrorMessage = "Geben Sie einen Wert von mindestens 10 % ein !")]
        public double RücklaufPufferVolumenInProzent
        {
            get => BerechnungsOptionen.ThermoTankOptionen.RücklaufPufferVolumen.InProzent;
            set
            {
                if (BerechnungsOptionen.ThermoTankOptionen.RücklaufPufferVolumen.InProzent is var original && original != value)
                {
                    BerechnungsOptionen.ThermoTankOptionen.RücklaufPufferVolumen = Verhältnis.FromProzent(value);
                    OnPropertyChanged();
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Das Feld 'Schalthysterese' wird benötigt.")]
        [Min(0, ErrorMessage = "Geben Sie einen positiven Wert ein.")]
        public double SicherheitsZuschlagInProzent
        {
            get => BerechnungsOptionen.ThermoTankOptionen.SicherheitsZuschlag.InProzent;
            set
            {
                if (BerechnungsOptionen.ThermoTankOptionen.SicherheitsZuschlag.InProzent is var original && original != value)
                {
                    BerechnungsOptionen.ThermoTankOptionen.SicherheitsZuschlag = Verhältnis.FromProzent(value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Also returned as the error text of LeistungWärmeErzeugerInkW. Both numbers are formatted
        /// with no decimals, so a minimum of 43 kW and a peak of 118.6 kW appear as 43 and 119.
        /// </summary>
        public string ToolTipLeistungWärmeerzeuger
        {
            get
            {
                var summenlinie = _ktsBerechnungsService.CreateSummenLinie(BerechnungsOptionen);
                var minimaleWärmeerzeugerleistung = GetMinimaleLeistungWärmeerzeuger(summenlinie).InKW;
                var spitzenLeistung = summenlinie.GetMaxEntnahmeLeistung().InKW;
                return $"Minimal notwendige Wärmeerzeugerleistung: {minimaleWärmeerzeugerleistung:F0} kW\r\nSpitzenbedarf: {spitzenLeistung:F0} kW";
            }
        }

        /// <summary>
        /// A new list of every Druckstufe value is built on each read, in enum order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Druckstufe> VerfügbareDruckstufen => Enum.GetValues(typeof(Druckstufe)).Cast<Druckstufe>().ToList();

        public int[] VerfügbareMaximaleAnzahlThermotanks => new[] { 1, 2, 3, 4 };

        #endregion

        #region METHODS

        /// <summary>
        /// The IsValid flag is checked first, then indexer errors, and only then the attribute
        /// rules on all properties.
        /// </summary>
        protected override bool IsPageValid()
        {
            if (!PropertyValidator.IsValid || !PropertyValidator.ValidateIndexer())
            {
                return false;
            }

            return PropertyValidator.ValidateAllProperties();
        }

        /// <summary>
        /// The minimum output is the mean power demand of the summation line, rounded up to the
        /// next whole kW. For example, 42.3 kW gives 43 kW, and 42.0 stays at 42.
        /// </summary>
        private Leistung GetMinimaleLeistungWärmeerzeuger(Talrovel.KTS.Services.Bedarfsermittlung.Summenlinie summenlinie) => Leistung.FromKW(Math.Ceiling(summenlinie.BerechneMittlerenLeistungsBedarf().InKW));

        #endregion
    }
}
