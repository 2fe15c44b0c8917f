/*
 * An enumerable of manufacturer selection data that adds no members.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Manufacturer.HerstellerAuswahl
{
    public interface IHerstellerAuswahlDatenCollection : IEnumerable<HerstellerAuswahlDaten>
    {
    }
}
