/*
 * Describes one withdrawal row, with its start and end times also available as text.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using System;

namespace Talrovel.KTS.Reporting.ReportModels.BedarfsprofileResults
{
    public class Entnahme
    {
        public int Anzahl { get; set; }
        public Temperatur Auslauftemperatur { get; set; }
        public Verhältnis GleichzeitigkeitOptionen { get; set; }
        public TimeSpan UhrzeitBis { get; set; }
        /// <summary>
        /// The escaped colon yields hours and minutes, e.g. 6.5 hours gives "06:30"; the day part
        /// is dropped, so 1 day 2 hours also gives "02:00".
        /// </summary>
        public string UhrzeitBisFormat => UhrzeitBis.ToString("hh\\:mm");

        public TimeSpan UhrzeitVon { get; set; }
        public string UhrzeitVonFormat => UhrzeitVon.ToString("hh\\:mm");
        public Volumenstrom Volumenstrom { get; set; }
        public string Vorgang { get; set; }
    }
}
