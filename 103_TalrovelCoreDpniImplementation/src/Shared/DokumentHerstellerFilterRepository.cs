/*
 * Limits manufacturer choices in a document to the list allowed for one manufacturer id. When the
 * base class asks for the allowed set, the factory's selection data is searched for that id and
 * its allowed manufacturers are copied into a set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public class DokumentHerstellerFilterRepository : HerstellerFilterRepository
    {
        private readonly string _herstellerId;

        public DokumentHerstellerFilterRepository(Func<IHerstellerAuswahlDatenCollection> herstellerAuswahlDatenCollectionFactory, string herstellerId) : base(herstellerAuswahlDatenCollectionFactory)
        {
            _herstellerId = herstellerId;
        }

        protected override HashSet<string> CreateAllowedHersteller()
        {
            // SingleOrDefault throws if two entries share the id. No matching entry, or an entry
            // without a list, yields null.
            var allowedManufacturers = HerstellerAuswahlDatenCollectionFactory().SingleOrDefault(h => h.HerstellerId == _herstellerId)?.ErlaubteHersteller;

            // A null list raises a TalrovelException naming the id instead of returning an empty
            // set.
            if (allowedManufacturers is null)
            {
                throw new TalrovelException(DitaText.Create_Deprecated($"Der Hersteller '{_herstellerId}' wird in dieser Programmversion nicht unterstützt.", nameof(Properties.Resources.ManufacturerNotAllowed)));
            }

            return new HashSet<string>(allowedManufacturers);
        }
    }
}
