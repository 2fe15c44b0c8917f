/*
 * An extra hot-water draw that repeats a number of times with a simultaneity factor at its own
 * outlet temperature. Its power scales the base flow-to-power conversion by Anzahl and by the
 * simultaneity factor. Validation adds a rule that their product must reach at least 1 on top of
 * the base time-window check.
 */
using System.ComponentModel.DataAnnotations;
using DataAnnotationsExtensions;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    public class ZusätzlicheEntnahme : Entnahme
    {
        private int _anzahl;
        private Temperatur _auslauftemperatur;
        private Verhältnis _gleichzeitigkeit;
        private string _vorgang;

        public ZusätzlicheEntnahme()
        {
            // Defaults: one occurrence, 100 % simultaneity, and a 45 °C outlet temperature.
            Anzahl = 1;
            GleichzeitigkeitOptionen = Verhältnis.FromProzent(100);
            Auslauftemperatur = Temperatur.FromGradC(45);
        }

        [Min(1, ErrorMessage = "Geben Sie mindestens 1 ein.")]
        public int Anzahl
        {
            get { return _anzahl; }
            set
            {
                if (value != _anzahl)
                {
                    _anzahl = value;
                    OnPropertyChanged();
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Auslauftemperatur' wird benötigt.")]
        [Range(typeof (Temperatur), "40", "99", ErrorMessage = "Die Temperatur muss zwischen 40 und 99 °C liegen.")]
        public Temperatur Auslauftemperatur
        {
            get { return _auslauftemperatur; }
            set
            {
                if (value != _auslauftemperatur)
                {
                    _auslauftemperatur = value;
                    OnPropertyChanged();
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Gleichzeitigkeit' wird benötigt.")]
        [Range(typeof (Verhältnis), "1", "100", ErrorMessage = "Der Wert muss zwischen 1 und 100 % liegen.")]
        public Verhältnis GleichzeitigkeitOptionen
        {
            get { return _gleichzeitigkeit; }
            set
            {
                if (value != _gleichzeitigkeit)
                {
                    _gleichzeitigkeit = value;
                    OnPropertyChanged();
                }
            }
        }

        [Required(ErrorMessage = "Das Feld 'Vorgang' wird benötigt.")]
        public string Vorgang
        {
            get { return _vorgang; }
            set
            {
                if (value != _vorgang)
                {
                    _vorgang = value;
                    OnPropertyChanged();
                }
            }
        }

        public override Leistung GetLeistung(Temperatur temperaturKw, Temperatur temperaturWw)
        {
            // Unlike the base class, this uses Auslauftemperatur in place of temperaturWw and does
            // not consult IsEnabled. The converted power is multiplied by Anzahl and by
            // GleichzeitigkeitOptionen.Value.
            return Wasser.Fluid.ConvertVolumenstromToLeistung(Volumenstrom, temperaturKw, Auslauftemperatur) * (double)Anzahl * GleichzeitigkeitOptionen.Value;
        }

        protected override string ValidateProperty(string columnName)
        {
            // The base ordering check on UhrzeitBis takes precedence over the product check.
            string error = base.ValidateProperty(columnName);
            if (error != string.Empty)
            {
                return error;
            }

            // The product is checked only when one of its two inputs is the column being
            // validated.
            if (columnName == "Anzahl" || columnName == "GleichzeitigkeitOptionen")
            {
                double anzahlUndGleichzeitigkeit = GleichzeitigkeitOptionen.Value*Anzahl;
                // For example, Value 0.5 with Anzahl 1 gives 0.5, which fails; Anzahl 2 gives 1.0,
                // which passes.
                if (anzahlUndGleichzeitigkeit < 1)
                {
                    PropertyValidator.IsValid = false;
                    return
                        $"Anzahl * Gleichzeitigkeit ergibt {anzahlUndGleichzeitigkeit:F2}. Der Wert muss jedoch mindestens 1 ergeben. Erhöhen Sie die Anzahl bzw. die Gleichzeitigkeit.";
                }
            }

            return error;
        }
    }
}
