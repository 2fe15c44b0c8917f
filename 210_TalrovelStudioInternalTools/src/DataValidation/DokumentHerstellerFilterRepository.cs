using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;
using Talrovel.Messages.Contracts;

namespace Talrovel.Studio.InternalTools.DataValidation
{
    internal class DokumentHerstellerFilterRepository : Talrovel.Core.Manufacturer.HerstellerAuswahl.HerstellerFilterRepository
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="DokumentHerstellerFilterRepository"/> class.
        /// </summary>
        /// <param name="herstellerAuswahlDatenCollectionFactory">Die Factory für die genutzte
        /// Herstellerauswahl-Collection.</param>
        /// <param name="herstellerId">Der Hersteller des Dokuments.</param>
        public DokumentHerstellerFilterRepository(Func<IHerstellerAuswahlDatenCollection> herstellerAuswahlDatenCollectionFactory, string herstellerId)
            : base(herstellerAuswahlDatenCollectionFactory)
        {
             _herstellerId = herstellerId;
        }

        private readonly String _herstellerId;

        /// <summary>
        /// Erstellt die Hersteller, die anhand der Dokumentinformationen erlaubt sind.
        /// </summary>
        /// <returns>Die erlaubten Hersteller.</returns>
        protected override HashSet<string> CreateAllowedHersteller()
        {
            string[] erlaubteHersteller = this.HerstellerAuswahlDatenCollectionFactory
                .Invoke()
                .SingleOrDefault(h => h.HerstellerId == _herstellerId)
                ?.ErlaubteHersteller;

            if (erlaubteHersteller == null)
            {
                throw new TalrovelException(DitaText.Create_Deprecated(
                "Der Hersteller '" + _herstellerId + "' wird in dieser Programmversion nicht unterstützt.", "ManufacturerNotAllowed"));
            }

            return new HashSet<string>(erlaubteHersteller);
        }
    }
}
