/*
 * Builds product adapters from VDI 3805 component data for validation. Any exception during
 * adapter creation becomes a message instead of ending the run.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Vdi3805Provider;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDIErweiterungen.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Produktdaten.Services.Validation
{
    public class VdiLibraryProvider : VdiDatenProviderBase
    {
        public VdiLibraryProvider(IVdiDatenProviderErweiterungsRepository vdiDatenProviderErweiterungsRepository)
            : base(vdiDatenProviderErweiterungsRepository)
        {
        }

        public IEnumerable<IProdukt> TryCreateAdapters(int blattNummer, DatanormLink datanormLink, IEnumerable<Bauteildaten> bauteildaten,
            List<string> messages)
        {
            try
            {
                // The extension's preamble data are fetched for the link's HerstellerId and the
                // given sheet number before the adapters are built.
                return CreateAdapters(datanormLink, bauteildaten, GetErweiterungsVorlaufdaten(datanormLink.HerstellerId, blattNummer));
            }
            catch (Exception e)
            {
                // The message names the article and the exception text; the empty result lets the
                // caller go on with the next product.
                messages.Add(
                    $"Artikel: '{datanormLink.ArtikelId}': Fehler beim Erzeugen des Adapters. Exception: {e.Message}");
                return Enumerable.Empty<IProdukt>();
            }
        }
    }
}
