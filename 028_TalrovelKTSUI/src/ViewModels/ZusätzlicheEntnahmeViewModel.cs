/*
 * Wraps a ZusätzlicheEntnahme so a form can edit it: every property reads and writes the wrapped
 * model directly and raises a change only when the value differs. The constructor overwrites the
 * model with default values. Validation first uses the base class rules, then checks the count and
 * the simultaneity together, and checks the outlet temperature against a fixed range.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Services.Bedarfsermittlung;

namespace Talrovel.KTS.UI.ViewModels
{
    public class ZusätzlicheEntnahmeViewModel : EntnahmeViewModel
    {
        public ZusätzlicheEntnahme ZusätzlicheEntnahme { get; }

        public ZusätzlicheEntnahmeViewModel(ZusätzlicheEntnahme zusätzlicheEntnahme) : base(zusätzlicheEntnahme)
        {
            ZusätzlicheEntnahme = zusätzlicheEntnahme;

            // These defaults go through the setters, so they replace whatever the passed model
            // held and raise change notifications.
            Anzahl = 1;
            GleichzeitigkeitOptionen = Verhältnis.FromProzent(100);
            Auslauftemperatur = Temperatur.FromGradC(45);
        }

        public int Anzahl
        {
            get { return ZusätzlicheEntnahme.Anzahl; }
            set
            {
                if (value != ZusätzlicheEntnahme.Anzahl)
                {
                    ZusätzlicheEntnahme.Anzahl = value;
                    OnPropertyChanged(nameof(Anzahl));
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Auslauftemperatur' wird benötigt.")]
        public Temperatur Auslauftemperatur
        {
            get { return ZusätzlicheEntnahme.Auslauftemperatur; }
            set
            {
                if (value != ZusätzlicheEntnahme.Auslauftemperatur)
                {
                    ZusätzlicheEntnahme.Auslauftemperatur = value;
                    OnPropertyChanged(nameof(Auslauftemperatur));
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Gleichzeitigkeit' wird benötigt.")]
        public Verhältnis GleichzeitigkeitOptionen
        {
            get { return ZusätzlicheEntnahme.GleichzeitigkeitOptionen; }
            set
            {
                if (value != ZusätzlicheEntnahme.GleichzeitigkeitOptionen)
                {
                    ZusätzlicheEntnahme.GleichzeitigkeitOptionen = value;
                    OnPropertyChanged(nameof(GleichzeitigkeitOptionen));
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Vorgang' wird benötigt.")]
        public string Vorgang
        {
            get { return ZusätzlicheEntnahme.Vorgang; }
            set
            {
                if (value != ZusätzlicheEntnahme.Vorgang)
                {
                    ZusätzlicheEntnahme.Vorgang = value;
                    OnPropertyChanged(nameof(Vorgang));
                }
            }
        }

        /// <summary>
        /// A non-empty message from the base validation wins. Otherwise the checks below return the
        /// first failure, or the empty base message.
        /// </summary>
        protected override string ValidateProperty(string columnName)
        {
            var baseMessage = base.ValidateProperty(columnName);
            if (baseMessage != string.Empty)
            {
                return baseMessage;
            }

            const double minTemperatureInGradC = 40;
            const double maxTemperatureInGradC = 99;

            switch (columnName)
            {
                // Anzahl and GleichzeitigkeitOptionen share one case, so editing either one
                // rechecks their product as well as both ranges.
                case nameof(Anzahl):
                case nameof(GleichzeitigkeitOptionen):

                    // The product check comes first, so its message is shown even when a range
                    // check would also fail. Only this failure also clears
                    // PropertyValidator.IsValid.
                    var maxBedarf = ZusätzlicheEntnahme.GleichzeitigkeitOptionen.Value * ZusätzlicheEntnahme.Anzahl;
                    if (maxBedarf < 1)
                    {
                        PropertyValidator.IsValid = false;
                        return
                            $"Anzahl * Gleichzeitigkeit ergibt {maxBedarf:F2}. Der Wert muss jedoch mindestens 1 ergeben. Erhöhen Sie die Anzahl bzw. die Gleichzeitigkeit.";
                    }

                    if (GleichzeitigkeitOptionen < Verhältnis.FromProzent(1) ||
                        GleichzeitigkeitOptionen > Verhältnis.FromProzent(100))
                    {
                        return "Der Wert muss zwischen 1 und 100 % liegen.";
                    }

                    if (Anzahl < 1)
                    {
                        return "Geben Sie mindestens 1 ein.";
                    }

                    break;
                case nameof(Auslauftemperatur):
                    // Bounds are inclusive, so 40 °C and 99 °C pass. The default 45 °C is valid,
                    // and 100 °C is rejected.
                    if (Auslauftemperatur < Temperatur.FromGradC(minTemperatureInGradC) ||
                        Auslauftemperatur > Temperatur.FromGradC(maxTemperatureInGradC))
                    {
                        return "Die Temperatur muss zwischen 40 und 99 °C liegen.";
                    }

                    break;
            }

            return baseMessage;
        }
    }
}
