/*
 * Single measured value that keeps date and time of day apart, with temperature and flow as plain
 * numbers.
 */
using System;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert
{
    public class Messwert
    {
        public DateTime Datum { get; set; }
        public double Temperatur { get; set; }
        public TimeSpan Uhrzeit { get; set; }
        public double Volumenstrom { get; set; }
    }
}
