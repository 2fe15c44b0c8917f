/*
 * Combines manufacturer filters with OR: a manufacturer is allowed when at least one added filter
 * allows it.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;

namespace Talrovel.Studio.ProduktFolgenEditor.ViewModels
{
    internal class CompositeHerstellerFilter : IHerstellerFilter
    {
        private List<IHerstellerFilter> _herstellerFilters = new List<IHerstellerFilter>();

        public bool IsAllowedHersteller(string herstellerId)
        {
            // With no filters added, Any returns false, so every manufacturer is rejected.
            return _herstellerFilters.Any(hf => hf.IsAllowedHersteller(herstellerId));
        }

        internal void AddHerstellerFilter(IHerstellerFilter herstellerFilter)
        {
            _herstellerFilters.Add(herstellerFilter);
        }
    }
}
