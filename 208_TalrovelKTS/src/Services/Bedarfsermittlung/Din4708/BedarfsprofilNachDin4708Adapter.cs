/*
 * Adapts a BedarfsprofilNachDin4708 to the general Bedarfsprofil by placing its steps on a 24-hour
 * clock. AktualisiereBedarfsprofil rebuilds the whole Entnahmen collection when the wrapped
 * profile raises PropertyChanged, when the wrapped profile is replaced, or when the peak time
 * changes. AddEntnahme splits any step that crosses midnight. The peak time is persisted as ticks.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Din4708
{
    public class BedarfsprofilNachDin4708Adapter : Bedarfsprofil
    {
        private BedarfsprofilNachDin4708 _bedarfsProfilNachDin4708;
        private TimeSpan _bedarfsspitzeUhrzeit;

        /// <summary>
        /// Assigning the profile already triggers a refresh while the peak time is still zero.
        /// Setting 07:00 refreshes again, so the explicit call repeats the same result.
        /// </summary>
        public BedarfsprofilNachDin4708Adapter()
        {
            BedarfsprofilNachDin4708 = new BedarfsprofilNachDin4708();
            BedarfsspitzeUhrzeit = TimeSpan.FromHours(7);
            AktualisiereBedarfsprofil();
        }

        public BedarfsprofilNachDin4708 BedarfsprofilNachDin4708
        {
            get { return _bedarfsProfilNachDin4708; }
            set
            {
                if (!ReferenceEquals(value, _bedarfsProfilNachDin4708))
                {
                    _bedarfsProfilNachDin4708 = value;
                    // The handler ignores which property changed and always rebuilds the full
                    // profile.
                    _bedarfsProfilNachDin4708.PropertyChanged += (s, e) => AktualisiereBedarfsprofil();
                    AktualisiereBedarfsprofil();
                }
            }
        }

        /// <summary>
        /// XmlSerializer does not round-trip TimeSpan, so the value is stored through
        /// BedarfsspitzeUhrzeitTicks instead.
        /// </summary>
        [XmlIgnore]
        [Range(typeof(TimeSpan), "00:00:00", "23:59:59",
            ErrorMessage = "Bitte Uhrzeit zwischen 0 Uhr und 23:59:59 Uhr angeben.")]
        public TimeSpan BedarfsspitzeUhrzeit
        {
            get { return _bedarfsspitzeUhrzeit; }
            set
            {
                if (value != _bedarfsspitzeUhrzeit)
                {
                    _bedarfsspitzeUhrzeit = value;
                    AktualisiereBedarfsprofil();
                }
            }
        }

        [XmlElement("BedarfsspitzeUhrzeit")]
        public long BedarfsspitzeUhrzeitTicks
        {
            get { return BedarfsspitzeUhrzeit.Ticks; }
            // Goes through the TimeSpan setter, so loading a stored time also rebuilds the
            // profile.
            set { BedarfsspitzeUhrzeit = new TimeSpan(value); }
        }

        public override string TechnischeKurzBeschreibung
        {
            get
            {
                // F0 rounds the index to a whole number; e.g. index 3 and peak 07:00 give
                // "Bedarfskennzahl: 3, Bedarfsspitze um 07:00:00 Uhr".
                return string.Format("Bedarfskennzahl: {0:F0}, Bedarfsspitze um {1} Uhr",
                    BedarfsprofilNachDin4708.Bedarfskennzahl, BedarfsspitzeUhrzeit);
            }
        }

        public override Temperatur GetDefaultWarmwasserTemperatur()
        {
            return BerechnungsOptionen.DefaultWarmwasserTemperaturDin4708;
        }

        internal void AktualisiereBedarfsprofil()
        {
            var bedarfsermittlung = _bedarfsProfilNachDin4708.Entnahmen;
            var entnahmen = new ObservableCollection<Entnahme>();
            // Starts early enough that the 10-minute R3 step Z5 begins exactly at
            // BedarfsspitzeUhrzeit. E.g. Z1=2, Z2=94, Z3=2, Z4=19 and 07:00 give a start of 05:03;
            // an early peak can make the start negative.
            var time = BedarfsspitzeUhrzeit - bedarfsermittlung.Z1 - bedarfsermittlung.Z2 - bedarfsermittlung.Z3 -
                       bedarfsermittlung.Z4;

            // The pauses Z2, Z4, Z6 and Z8 only advance the clock and create no entry. The result
            // therefore has five steps, plus one more for each step that crosses midnight.
            AddEntnahme(entnahmen, time, bedarfsermittlung.Z1, bedarfsermittlung.R1);
            time += bedarfsermittlung.Z1 + bedarfsermittlung.Z2;
            AddEntnahme(entnahmen, time, bedarfsermittlung.Z3, bedarfsermittlung.R2);
            time += bedarfsermittlung.Z3 + bedarfsermittlung.Z4;
            AddEntnahme(entnahmen, time, bedarfsermittlung.Z5, bedarfsermittlung.R3);
            time += bedarfsermittlung.Z5 + bedarfsermittlung.Z6;
            AddEntnahme(entnahmen, time, bedarfsermittlung.Z7, bedarfsermittlung.R2);
            time += bedarfsermittlung.Z7 + bedarfsermittlung.Z8;
            AddEntnahme(entnahmen, time, bedarfsermittlung.Z9, bedarfsermittlung.R1);

            Entnahmen = entnahmen;

            OnPropertyChanged("TechnischeKurzBeschreibung");
            OnEntnahmenChanged();
        }

        private void AddEntnahme(ObservableCollection<Entnahme> entnahmen, TimeSpan time, TimeSpan entnahme,
            Volumenstrom volumenstrom)
        {
            // Removes whole days so that a start past 24:00 wraps, e.g. 26:00 becomes 02:00. A
            // negative start is moved into the previous day, e.g. −00:05 becomes 23:55.
            time -= TimeSpan.FromDays(time.Days);
            if (time < TimeSpan.Zero) time += TimeSpan.FromDays(1);

            // A step that crosses midnight is split, e.g. 23:50 for 20 minutes yields 23:50–24:00
            // and 00:00–00:10.
            if (time.Days != (time + entnahme).Days)
            {
                entnahmen.Add(new Entnahme
                {
                    UhrzeitVon = GetTime(time),
                    UhrzeitBis = TimeSpan.FromDays(1),
                    Volumenstrom = volumenstrom
                });
                entnahmen.Add(new Entnahme
                {
                    UhrzeitVon = TimeSpan.FromDays(0),
                    UhrzeitBis = GetTime(time + entnahme - TimeSpan.FromDays(1)),
                    Volumenstrom = volumenstrom
                });
            }
            else
            {
                entnahmen.Add(new Entnahme
                {
                    UhrzeitVon = GetTime(time),
                    UhrzeitBis = GetTime(time + entnahme),
                    Volumenstrom = volumenstrom
                });
            }
        }

        /// <summary>
        /// Maps a negative time onto the day before, e.g. −02:00 becomes 22:00; other values pass
        /// unchanged.
        /// </summary>
        private TimeSpan GetTime(TimeSpan time)
        {
            return time < TimeSpan.FromHours(0) ? time + TimeSpan.FromHours(24) : time;
        }
    }
}
