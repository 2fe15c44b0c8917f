/*
 * Bundles a factory that builds an IRohrfolgeProvider from an IProduktfolgenGruppenRepository, an
 * array of TeilstreckenTyp values and the AnschlussVerschraubungsProduktfolgenIds into one
 * read-only holder.
 */
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.ProductSeries.Contracts;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Produktdaten.Reporting.Services;

internal class GewerkData
{
	public GewerkData(
		System.Func<IProduktfolgenGruppenRepository, IRohrfolgeProvider> rohrfolgenProviderFactory,
		IEnumerable<TeilstreckenTyp> teilstreckenTypen,
		string anschlussVerschraubungsProduktfolgenId)
	{
		RohrfolgenProviderFactory = rohrfolgenProviderFactory;
        // A null id yields an empty array, never an array holding null.
        AnschlussVerschraubungsProduktfolgenIds = anschlussVerschraubungsProduktfolgenId != null ? new[] { anschlussVerschraubungsProduktfolgenId } : [];
		// Copied into an array so the source sequence is enumerated once, here.
		TeilstreckenTypen = teilstreckenTypen.ToArray();
	}

    public System.Func<IProduktfolgenGruppenRepository, IRohrfolgeProvider> RohrfolgenProviderFactory { get; }
    public TeilstreckenTyp[] TeilstreckenTypen { get; }
    public string[] AnschlussVerschraubungsProduktfolgenIds { get; }
}
