/*
 * Adapts the DIN 4708 profile to the general Bedarfsprofil base by placing its draws on a 24-hour
 * clock around a chosen peak time. Every setter that changes the figure, the wrapped profile or
 * the peak time calls AktualisiereBedarfsprofil. That method rebuilds Entnahmen from the wrapped
 * object's Z and R values via AddEntnahme and GetTime. Changing the wrapped profile directly
 * bypasses this, so AktualisiereBedarfsprofil must then be called by hand.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708
{
    public class BedarfsprofilNachDin4708Adapter : Bedarfsprofil
    {
        private BedarfsprofilNachDin4708 _bedarfsProfilNachDin4708;
        private TimeSpan _bedarfsspitzeUhrzeit;

        public BedarfsprofilNachDin4708Adapter()
            : base(BerechnungsOptionen.DefaultWarmwasserTemperaturDin4708)
        {
            BedarfsprofilNachDin4708 = new BedarfsprofilNachDin4708();
            BedarfsspitzeUhrzeit = TimeSpan.FromHours(7.0);
            AktualisiereBedarfsprofil();
        }

        /// <summary>
        /// Reads and writes through the wrapped profile, so it needs that profile to be non-null;
        /// the wrapped setter recomputes the Z values before the rebuild here uses them.
        /// </summary>
        public double Bedarfskennzahl
        {
            get => _bedarfsProfilNachDin4708.Bedarfskennzahl;
            set
            {
                if (!value.Equals(_bedarfsProfilNachDin4708.Bedarfskennzahl))
                {
                    _bedarfsProfilNachDin4708.Bedarfskennzahl = value;
                    AktualisiereBedarfsprofil();
                }
            }
        }

        public BedarfsprofilNachDin4708 BedarfsprofilNachDin4708
        {
            get => _bedarfsProfilNachDin4708;
            set
            {
                if (!ReferenceEquals(value, _bedarfsProfilNachDin4708))
                {
                    _bedarfsProfilNachDin4708 = value;
                    AktualisiereBedarfsprofil();
                }
            }
        }

        [XmlIgnore]
        public TimeSpan BedarfsspitzeUhrzeit
        {
            get => _bedarfsspitzeUhrzeit;
            set
            {
                if (value != _bedarfsspitzeUhrzeit)
                {
                    _bedarfsspitzeUhrzeit = value;
                    AktualisiereBedarfsprofil();
                }
            }
        }

        /// <summary>
        /// Stores the peak time as a tick count under the element name BedarfsspitzeUhrzeit;
        /// loading goes through the TimeSpan setter, so it also rebuilds the draws.
        /// </summary>
        [XmlElement("BedarfsspitzeUhrzeit")]
        public long BedarfsspitzeUhrzeitTicks
        {
            get => BedarfsspitzeUhrzeit.Ticks;
            set => BedarfsspitzeUhrzeit = new TimeSpan(value);
        }

        public override string TechnischeKurzBeschreibung =>
            $"Bedarfskennzahl: {BedarfsprofilNachDin4708.Bedarfskennzahl:F0}, Bedarfsspitze um {BedarfsspitzeUhrzeit} Uhr";

        public void AktualisiereBedarfsprofil()
        {
            var entnahmen = new ObservableCollection<Entnahme>();

            if (_bedarfsProfilNachDin4708 != null)
            {
                var bedarfsprofil = _bedarfsProfilNachDin4708.Entnahmen;
                // The first draw is placed so that the Z5 draw at R3 starts exactly at the peak
                // time, with Z2, Z4, Z6 and Z8 as pauses between the five draws. With a 7:00 peak
                // and Z1 to Z4 adding up to 100 minutes, the first draw starts at 5:20.
                var zeitpunkt = BedarfsspitzeUhrzeit - bedarfsprofil.Z1 - bedarfsprofil.Z2 - bedarfsprofil.Z3 -
                                bedarfsprofil.Z4;

                AddEntnahme(entnahmen, zeitpunkt, bedarfsprofil.Z1, bedarfsprofil.R1);
                zeitpunkt += bedarfsprofil.Z1 + bedarfsprofil.Z2;
                AddEntnahme(entnahmen, zeitpunkt, bedarfsprofil.Z3, bedarfsprofil.R2);
                zeitpunkt += bedarfsprofil.Z3 + bedarfsprofil.Z4;
                AddEntnahme(entnahmen, zeitpunkt, bedarfsprofil.Z5, bedarfsprofil.R3);
                zeitpunkt += bedarfsprofil.Z5 + bedarfsprofil.Z6;
                AddEntnahme(entnahmen, zeitpunkt, bedarfsprofil.Z7, bedarfsprofil.R2);
                zeitpunkt += bedarfsprofil.Z7 + bedarfsprofil.Z8;
                AddEntnahme(entnahmen, zeitpunkt, bedarfsprofil.Z9, bedarfsprofil.R1);
            }

            // A new collection replaces the previous one instead of being edited, so anyone
            // holding the old collection keeps the stale draws.
            Entnahmen = entnahmen;
        }

        private void AddEntnahme(ObservableCollection<Entnahme> entnahmen, TimeSpan time, TimeSpan entnahme,
                                 Volumenstrom volumenstrom)
        {
            // Drops whole days. TimeSpan.Days truncates toward zero, so -25 h becomes -1 h, while
            // -1.5 h stays negative.
            time -= TimeSpan.FromDays(time.Days);
            time = GetTime(time);

            // A draw that crosses midnight is split in two: a start of 23:50 for 30 minutes gives
            // 23:50 to 24:00 and 0:00 to 0:20.
            if (time.Days != (time + entnahme).Days)
            {
                entnahmen.Add(new Entnahme {UhrzeitVon = GetTime(time), UhrzeitBis = TimeSpan.FromDays(1), Volumenstrom = volumenstrom});
                entnahmen.Add(new Entnahme {UhrzeitVon = TimeSpan.FromDays(0), UhrzeitBis = GetTime(time + entnahme - TimeSpan.FromDays(1)), Volumenstrom = volumenstrom});
            }
            else
            {
                entnahmen.Add(new Entnahme {UhrzeitVon = GetTime(time), UhrzeitBis = GetTime(time + entnahme), Volumenstrom = volumenstrom});
            }
        }

        /// <summary>
        /// Moves a negative time forward by one day, so -1.5 h becomes 22:30.
        /// </summary>
        private TimeSpan GetTime(TimeSpan time)
        {
            return time < TimeSpan.FromHours(0) ? time + TimeSpan.FromHours(24) : time;
        }
    }
}
