/*
 * Turns a set of Leistung values into one simultaneity factor as a double.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten
{
    public interface IGleichzeitigkeit
    {
        double Calculate(IEnumerable<Leistung> leistungen);
    }
}
