/*
 * One draw-off in a demand profile: a time window, a volume flow and an on/off flag that starts as
 * true.
 */
using System;
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung
{
    public class Entnahme
    {
        [XmlIgnore]
        public TimeSpan UhrzeitBis { get; set; }

        /// <summary>
        /// XmlSerializer does not write TimeSpan values usefully, so the time is stored as ticks
        /// under the element name UhrzeitBis, and 06:30 becomes 234000000000.
        /// </summary>
        [XmlElement("UhrzeitBis")]
        public long UhrzeitBisTicks
        {
            get => UhrzeitBis.Ticks;
            set => UhrzeitBis = new TimeSpan(value);
        }

        [XmlIgnore]
        public TimeSpan UhrzeitVon { get; set; }

        [XmlElement("UhrzeitVon")]
        public long UhrzeitVonTicks
        {
            get => UhrzeitVon.Ticks;
            set => UhrzeitVon = new TimeSpan(value);
        }

        public Volumenstrom Volumenstrom { get; set; }
        public bool IsEnabled { get; set; } = true;
    }
}
