/*
 * Pairs an energy amount in kWh with a time, and gives the time as 24-hour HH:mm:ss text.
 */
using System;

namespace Talrovel.Kts.OxyPlot
{
    public class EnergieZumZeitpunkt
    {
        public double EnergieInKWh { get; set; }
        public DateTime Time { get; set; }
        public string Uhrzeit => Time.ToString("HH:mm:ss");
    }
}
