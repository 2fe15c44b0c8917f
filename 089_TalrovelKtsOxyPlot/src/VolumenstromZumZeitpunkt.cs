/*
 * Pairs a flow rate with a time, and gives the time as HH:mm:ss text and the rate in l/min and
 * m³/h, read from Volumenstrom on each access.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using System;

namespace Talrovel.Kts.OxyPlot
{
    public class VolumenstromZumZeitpunkt
    {
        public DateTime Time { get; set; }
        public string Uhrzeit => Time.ToString("HH:mm:ss");
        public Volumenstrom Volumenstrom { get; set; }
        public double VolumenstromInLtrProMin => Volumenstrom.InLtrProMin;
        public double VolumenstromInM3ProH => Volumenstrom.InM3ProH;
    }
}
