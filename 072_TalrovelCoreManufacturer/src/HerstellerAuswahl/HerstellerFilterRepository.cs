/*
 * Decides whether a manufacturer id is allowed by checking it against the union of every entry's
 * ErlaubteHersteller, taken from a collection that the injected factory creates. The set is built
 * on first use and cached. After a successful build the factory is not called again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Manufacturer.HerstellerAuswahl
{
    public class HerstellerFilterRepository : IHerstellerFilter
    {
        protected readonly Func<IHerstellerAuswahlDatenCollection> HerstellerAuswahlDatenCollectionFactory;

        public HerstellerFilterRepository(Func<IHerstellerAuswahlDatenCollection> herstellerAuswahlDatenCollectionFactory)
        {
            HerstellerAuswahlDatenCollectionFactory = herstellerAuswahlDatenCollectionFactory;
        }

        public HashSet<string> AllowedHersteller => _allowedHersteller ?? (_allowedHersteller = CreateAllowedHersteller());

        /// <summary>
        /// Virtual, so a subclass can supply the allowed set another way. Each entry's
        /// ErlaubteHersteller must be non-null, or SelectMany throws.
        /// </summary>
        protected virtual HashSet<string> CreateAllowedHersteller()
        {
            return new HashSet<string>(HerstellerAuswahlDatenCollectionFactory()
                       .SelectMany(h => h.ErlaubteHersteller).Distinct());
        }

        private HashSet<string> _allowedHersteller;

        /// <summary>
        /// Matching is case-sensitive, using the default string comparer, and a null id returns
        /// false.
        /// </summary>
        public bool IsAllowedHersteller(string herstellerId)
        {
            return AllowedHersteller.Contains(herstellerId);
        }

    }
}
