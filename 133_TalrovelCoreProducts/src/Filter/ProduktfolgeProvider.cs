/*
 * Resolves which Produktfolge applies to a component symbol, using the filtered groups for the
 * symbol and the active Produktfolge Ids. An explicitly fixed Datanorm link takes precedence over
 * a fixed Produktfolge Id, which in turn takes precedence over the active default. Results are new
 * Contracts Produktfolge objects holding the ordered Datanorm links plus name and Id.
 */
using System.Linq;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Produktfolge = Talrovel.Core.Produktfolgen.Contracts.Produktfolge;

namespace Talrovel.Core.Products.Filter
{
	internal class ProduktfolgeProvider : IProduktfolgeProvider
	{
		private readonly GefiltertesProduktfolgenGruppenRepository _gefiltertesProduktfolgenGruppenRepository;
		private readonly IReadOnlyAktiveProduktfolgenRepository _aktiveProduktfolgenRepository;

		public ProduktfolgeProvider(
			GefiltertesProduktfolgenGruppenRepository gefiltertesProduktfolgenGruppenRepository,
			IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository)
		{
			_gefiltertesProduktfolgenGruppenRepository = gefiltertesProduktfolgenGruppenRepository;
			_aktiveProduktfolgenRepository = aktiveProduktfolgenRepository;
		}

		public Produktfolge TryGetProduktfolge(DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId,
			string bauteilSymbolId)
		{
			if(festgelegterDatanormLink != null)
			{
				// Wraps only the fixed link, with no name or Id, and does not touch the
				// repository.
				return new Produktfolge(new[] {festgelegterDatanormLink}, true, null, null);
			}

			if(festgelegteProduktfolgeId != null)
			{
				// The symbol Id is used as the group Id. A missing group and a missing
				// Produktfolge both end in the exception below.
				var produktfolgenGruppe = _gefiltertesProduktfolgenGruppenRepository
					.TryGetProduktfolgenGruppe(bauteilSymbolId);
				var produktfolge = produktfolgenGruppe?.TryGetProduktfolge(festgelegteProduktfolgeId);
				if(produktfolge == null)
				{
					throw new ProduktFolgeNotFoundException(
						$"Die festgelegte Produktfolge mit der ID '{festgelegteProduktfolgeId}' ist für die Komponente mit der ID '{bauteilSymbolId}' nicht verfügbar.");
				}

				return new Produktfolge(produktfolge.CreateOrderedDatanormLinks(), false, produktfolge.Name,
					produktfolge.Id);
			}

			return GetDefaultProduktfolge(bauteilSymbolId);
		}

		public Produktfolge GetDefaultProduktfolge(string symbolId)
		{
			return GetDefaultProduktfolgeHelper(symbolId);
		}

		private Produktfolge GetDefaultProduktfolgeHelper(string symbolId)
		{
			var aktiveProduktFolgeId = _aktiveProduktfolgenRepository.GetAktiveProduktFolgeId(symbolId);
			// Unlike the fixed-Id path, a missing group throws InvalidOperationException here
			// instead of being treated as not found.
			var produktfolgenGruppe = _gefiltertesProduktfolgenGruppenRepository.GetProduktfolgenGruppe(symbolId);
			// Null when the active Id matches none of the Produktfolgen left after filtering. More
			// than one match makes SingleOrDefault throw.
			var defaultProduktfolge = produktfolgenGruppe.Produktfolgen.SingleOrDefault(p => p.Id == aktiveProduktFolgeId);
			if(defaultProduktfolge == null)
			{
				return null;
			}

			return new Produktfolge(defaultProduktfolge.CreateOrderedDatanormLinks(), false, defaultProduktfolge.Name,
				defaultProduktfolge.Id);
		}
	}
}
