/*
 * Builds the Derivat-filtered view of product data for one Gewerk on top of the unfiltered data.
 * Technical, VDI and group-info data pass straight through. Produktfolgen groups come from one
 * GefiltertesProduktfolgenGruppenRepository created in the constructor. That repository receives
 * the Derivat callback and reads it on access rather than here, so the filter follows the current
 * Derivate.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Installation;
using Talrovel.Common.Services;
using Talrovel.Core.Produktfolgen;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;

namespace Talrovel.Core.Products.Filter
{
	public class FilteredProductData : IProductData
	{
		private readonly IUnfilteredProductData _unfilteredProductData;
		private readonly string _gewerkId;

		private readonly GefiltertesProduktfolgenGruppenRepository _gefiltertesProduktfolgenGruppenRepository;
		private readonly Func<ProduktfolgeProvider> _gewerksProduktfolgeProviderFactory;

		/// <summary>
		/// Wraps the single Derivat callback into a one-element array callback and defers to the
		/// other constructor.
		/// </summary>
		public FilteredProductData(IUnfilteredProductData unfilteredProductData, Func<Derivat> derivat,
			string gewerkId, Func<IReadOnlyAktiveProduktfolgenRepository> aktiveProduktfolgenRepositoryFactory)
			: this(unfilteredProductData, () => new[] {derivat()}, gewerkId, aktiveProduktfolgenRepositoryFactory)
		{
		}

		public FilteredProductData(IUnfilteredProductData unfilteredProductData, Func<Derivat[]> derivate,
			string gewerkId, Func<IReadOnlyAktiveProduktfolgenRepository> aktiveProduktfolgenRepositoryFactory)
		{
			_unfilteredProductData = unfilteredProductData;
			_gewerkId = gewerkId;

			_gefiltertesProduktfolgenGruppenRepository = new GefiltertesProduktfolgenGruppenRepository(
				_unfilteredProductData.GewerksProduktfolgenGruppenRepository, derivate, gewerkId);

			// The repository for active Produktfolgen is obtained from its factory only when a
			// provider is built, once per build.
			_gewerksProduktfolgeProviderFactory = () => new ProduktfolgeProvider(
				_gefiltertesProduktfolgenGruppenRepository, aktiveProduktfolgenRepositoryFactory());
		}

		public ITechnischeDatenRepository TechnischeDatenRepository => _unfilteredProductData.TechnischeDatenRepository;
		public IVdiRepository VdiRepository => _unfilteredProductData.VdiRepository;
		/// <summary>
		/// Every read creates a new ProduktfolgeProvider and calls the active-repository factory
		/// again, while all providers share the same filtered repository.
		/// </summary>
		public IProduktfolgeProvider ProduktfolgeProvider => _gewerksProduktfolgeProviderFactory();

		public IProduktfolgenGruppenRepository ProduktfolgenGruppenRepository =>
			_gefiltertesProduktfolgenGruppenRepository;

		public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository => _unfilteredProductData
			.ProduktfolgenGruppenInfoRepository;

		public override string ToString()
		{
			return _gewerkId + "-Produktdaten";
		}
	}
}
