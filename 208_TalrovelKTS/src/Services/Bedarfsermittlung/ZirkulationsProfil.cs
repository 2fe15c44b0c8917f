/*
 * A circulation profile whose entries all carry the same circulation flow. Setting
 * ZirkulationsVolumenstrom copies it into every entry, and CreateDefaultProfile supplies 24 hourly
 * entries to receive it. Its power array comes from the pipe-water temperature in
 * ThermoBoxOptionen minus the PWH-C spread. Without both values it yields an empty Summenlinie. A
 * separate disinfection-case flow scales the stored flow by 75 over the PWH temperature.
 */
using System;
using System.Xml.Serialization;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    public class ZirkulationsProfil : Bedarfsprofil
    {
        private static readonly TemperaturDifferenz DefaultSpreizungPwhC = TemperaturDifferenz.FromKelvin(5);

        private Volumenstrom? _zirkulationsVolumenstrom;
        /// <summary>
        /// The spread starts at 5 K, so a new profile can produce a power array as soon as
        /// ThermoBoxOptionen is set.
        /// </summary>
        private TemperaturDifferenz? _pwhCSpreizung = DefaultSpreizungPwhC;

        public ZirkulationsProfil()
        {
        }

        [XmlIgnore]
        public override string TechnischeKurzBeschreibung
        {
            get { return "Zirkulationsprofil"; }
        }

        public Volumenstrom? ZirkulationsVolumenstrom
        {
            get { return _zirkulationsVolumenstrom; }
            set
            {
                // Clearing to null leaves the entries' flows unchanged and raises no notification.
                if (!value.HasValue)
                {
                    _zirkulationsVolumenstrom = null;
                }
                else if (value != _zirkulationsVolumenstrom)
                {
                    _zirkulationsVolumenstrom = value;
                    foreach (var entnahme in Entnahmen)
                    {
                        // Each entry's own setter fires here, followed by one notification for
                        // this property.
                        entnahme.Volumenstrom = _zirkulationsVolumenstrom.Value;
                    }
                    OnPropertyChanged();
                }
            }
        }

        public static ZirkulationsProfil CreateDefaultProfile()
        {
            var defaultZirkulationsProfil = new ZirkulationsProfil();
            for (int hour = 0; hour < 24; hour++)
            {
                // Hour 23 gives 23:00–24:00. Each entry's flow stays at its default until
                // ZirkulationsVolumenstrom is set.
                defaultZirkulationsProfil.Entnahmen.Add(new Entnahme {UhrzeitVon = new TimeSpan(hour, 0, 0), UhrzeitBis = new TimeSpan(hour+1, 0, 0)});
            }
            return defaultZirkulationsProfil;
        }

        public ThermoBoxOptionen ThermoBoxOptionen { get; set; }

        public TemperaturDifferenz? PwhCSpreizung
        {
            get { return _pwhCSpreizung; }
            set
            {
                _pwhCSpreizung = value;
                OnPropertyChanged();
            }
        }

        public void Refresh()
        {
            // An empty property name tells WPF bindings that all properties of this object
            // changed.
            OnPropertyChanged("");
        }

        public override Leistung[] GetEntnahmenAsLeistungsArray()
        {
            var summenlinie = new Summenlinie();

            if (PwhCSpreizung.HasValue && ThermoBoxOptionen != null && ThermoBoxOptionen.TemperaturPWH.HasValue)
            {
                // The range runs from the PWH temperature minus the spread up to the PWH
                // temperature. For example, 60 °C with 5 K gives 55 °C to 60 °C.
                AddToSummenlinie(summenlinie,
                    ThermoBoxOptionen.TemperaturPWH.Value - PwhCSpreizung.Value,
                    ThermoBoxOptionen.TemperaturPWH.Value);
            }

            return summenlinie.EntnommeneLeistung;
        }

        public Volumenstrom GetVolumenstromDesinfektionsFall(Temperatur temperaturPwh)
        {
            // Reading Value on a null nullable throws InvalidOperationException, so
            // ZirkulationsVolumenstrom must be set before this call.
            return _zirkulationsVolumenstrom.Value*(75/temperaturPwh.InGradC);
        }
    }
}
