/*
 * Provides extension helpers that turn component article references into article links, read
 * manufacturer and article numbers, and gather product-sequence data for a component.
 * GetProduktfolgeUndDatanormLink resolves the active product sequence through GetProduktFolgenId
 * and then builds one container from either the laid-out article or the fixed product sequence.
 * The flow-path helpers collect the draw-off flow paths of one or two consumers from a
 * drinking-water design result. They then merge the paths into one sorted, pipe-separated string
 * of sequence numbers.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Core.Products;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.Articles.Contract.Model;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.ResultConverter.PropertyExtraction.Extensions
{
	public static class ExtensionMethods
	{
		public static ArticleLink ToArticleLink(this DatanormLink link)
		{
			// Copies only the manufacturer id and the article id; the link is dereferenced without
			// a null check.
			return new ArticleLink(link.HerstellerId, link.ArtikelId);
		}

		public static string GetArtikelnummer(this IBauteilMitDatanormLink bauteil)
		{
			// Falls back to "n/a" when the component, its laid-out article or that article's id is
			// null.
			return bauteil?.AusgelegterArtikel?.ArtikelId ?? "n/a";
		}
		public static string GetHersteller(this IBauteilMitDatanormLink bauteil)
		{
			// Uses the same "n/a" fallback when the component, its article or the manufacturer id
			// is null.
			return bauteil?.AusgelegterArtikel?.HerstellerId ?? "n/a";
		}

		public static ProduktfolgeUndDatanormLinkContainer GetProduktfolgeUndDatanormLink(this IBauteilMitDatanormLink bauteilMitDatanormLink, IMaterialRepository materialRepository, IProductData productData, IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository)
		{
			// A laid-out article takes precedence: when it is present, the fixed product sequence
			// id is passed as null, and otherwise the article is passed as null.
			var lagerartikel = bauteilMitDatanormLink.AusgelegterArtikel;

			var produktfolgenUndSortimentsgruppenRepository = productData.ProduktfolgenGruppenRepository;
			var produktfolgeId = bauteilMitDatanormLink.Merkmale.FestgelegteProduktfolgeId;
			// The active sequence id goes to the container in both branches, whichever of article
			// or fixed sequence is set.
			var aktiveProduktfolgeId = GetProduktFolgenId(bauteilMitDatanormLink.BauteilSymbolId, productData, aktiveProduktfolgenRepository);
			// Yields null for components that do not implement IBauteilMitProdukt, and the
			// container then receives null.
			var einbauteileRvlGasInstallation = bauteilMitDatanormLink as IBauteilMitProdukt;

			if (lagerartikel != null)
			{
				return new ProduktfolgeUndDatanormLinkContainer(
					produktfolgenUndSortimentsgruppenRepository,
					materialRepository,
					aktiveProduktfolgeId,
					null,
					lagerartikel,
					bauteilMitDatanormLink.BauteilSymbolId,
					productData,
					einbauteileRvlGasInstallation);
			}

			return new ProduktfolgeUndDatanormLinkContainer(
				produktfolgenUndSortimentsgruppenRepository,
				materialRepository,
				aktiveProduktfolgeId,
				produktfolgeId,
				null,
				bauteilMitDatanormLink.BauteilSymbolId,
				productData,
				einbauteileRvlGasInstallation);
		}

		public static string GetProduktFolgenId(string bauteilSymbolId, IProductData productData, IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository)
		{
			// A missing symbol id short-circuits to an empty string before either repository is
			// queried.
			if (bauteilSymbolId == null)
				return string.Empty;
			var aktiveProduktfolge = aktiveProduktfolgenRepository.GetAktiveProduktFolgeId(bauteilSymbolId);
			var produktFolgenGruppe = productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe(bauteilSymbolId);
			// Returns empty when no sequence in the group matches the active id; SingleOrDefault
			// throws if several share that id.
			var produktFolge = produktFolgenGruppe.Produktfolgen.SingleOrDefault(p => p.Id == aktiveProduktfolge);
			return produktFolge?.Id ?? string.Empty;
		}

		public static string GetFließwegNummern(
			this ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
			IEinzelVerbraucher verbraucher1,
			IEinzelVerbraucher verbraucher2 = null)
		{
			var fließwege = trinkwasserAuslegungsErgebnis.GetFließwege(verbraucher1).ToArray();
			// Starts as an empty array so that the Concat below also works when no second consumer
			// is given.
			var nachregelungsFließwege = new IPwcPwhEntnahmeFließweg[] { };
			if (verbraucher2 != null)
				nachregelungsFließwege = trinkwasserAuslegungsErgebnis.GetFließwege(verbraucher2).ToArray();
			var alleFließwege = fließwege.Concat(nachregelungsFließwege).ToArray();
			return alleFließwege.GetFließwegNummern();
		}

		public static string GetFließwegNummern(
			this IEnumerable<IPwcPwhEntnahmeFließweg> fließwege)
		{
			// Sorts ascending and keeps duplicates, so paths numbered 3 and 1 give "1 | 3", and no
			// paths give an empty string.
			return string.Join(" | ", fließwege.Select(f => f.LaufendeNummer).OrderBy(nr => nr));
		}
	}
}
