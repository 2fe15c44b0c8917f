/*
 * Computes a simultaneity factor from Leistung values; the Id string distinguishes one rule from
 * another.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten
{
    public interface IGleichzeitigkeitsBerechnungsRegel
    {
        double BerechneGleichzeitigkeitsFaktor(IEnumerable<Leistung> leistungen);

        string Id { get; }
    }
}
