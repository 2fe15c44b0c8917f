/*
 * Adapts any delegate over a set of power values into an IGleichzeitigkeit: Calculate passes the
 * values straight to that delegate and returns its result, and the constructor takes the delegate
 * unchecked.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Model;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten
{
    public class GleichzeitigkeitOptionen : IGleichzeitigkeit
    {
        public Func<IEnumerable<Leistung>, double> Func { get; }

        public GleichzeitigkeitOptionen(Func<IEnumerable<Leistung>, double> func)
        {
            Func = func;
        }

        public double Calculate(IEnumerable<Leistung> leistungen)
        {
            return Func.Invoke(leistungen);
        }
    }
}
