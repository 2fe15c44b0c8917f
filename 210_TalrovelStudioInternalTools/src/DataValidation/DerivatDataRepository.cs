/*
 * Builds and caches, for each available derivat, a material repository and per-gewerk filtered
 * product data for data validation. The active derivat reuses the caller's repository. Other
 * derivats are included only when all derivats are to be validated, and each then gets a fresh
 * filtered repository read from the ProgramData material folder for its assortment. The dictionary
 * sits in a static Lazy, so it is built on first access to DerivatDatas. InitDerivatRepositories
 * can then preload the non-active repositories once per process.
 */
using Talrovel.Common.Installation;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Implementation;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Filter;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Studio.Material.Model;
using Talrovel.Material.Articles.Contract.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Studio.InternalTools.DataValidation
{
	public class DerivatDataRepository
	{
		/// <summary>
		/// The field is static and assigned only while it is null, so the first instance's
		/// constructor arguments fix the dictionary for every later instance.
		/// </summary>
		private static Lazy<IDictionary<Derivat, DerivatData>> _derivatDatas;
		private static bool _initedRepos = false;
		private readonly IUnfilteredProductData _unfilteredProductData;
		private readonly Derivat _aktivesDerivat;

		public IDictionary<Derivat, DerivatData> DerivatDatas => _derivatDatas.Value;

		public DerivatDataRepository(
			string programDataPath, 
			IUnfilteredProductData unfilteredProductData, 
			IMaterialRepository aktivesMaterialRepository, 
			Derivat aktivesDerivat,
			IEnumerable<string> gewerkIds,
			bool alleDerivateValidieren)
		{
			_unfilteredProductData = unfilteredProductData;
			_aktivesDerivat = aktivesDerivat;
			if (_derivatDatas == null)
			{
				_derivatDatas = new Lazy<IDictionary<Derivat, DerivatData>>(() =>
				{
					// gewerkIds is enumerated here, on first access to DerivatDatas, not when the
					// constructor runs.
					return GetDerivatDatas(unfilteredProductData, aktivesMaterialRepository, programDataPath,
						aktivesDerivat, gewerkIds.ToArray(), alleDerivateValidieren);
				});
			}
		}

		public void InitDerivatRepositories(Action<string> showProgress)
		{
			// The flag is static, so once a pass has finished, later calls from any instance
			// return immediately.
			if (_initedRepos)
			{
				return;
			}

			// The lookup result is discarded; any link will do, since the call is made only for
			// its loading side effect.
			ArticleLink dummyDatanormLink = new ArticleLink("dummyHerstellerId", "dummyArtikelNummer");
			foreach (KeyValuePair<Derivat, DerivatData> kvp in DerivatDatas)
			{
				Derivat derivat = kvp.Key;
				// The active derivat is skipped because its repository was handed in by the caller
				// rather than created here.
				if (derivat == _aktivesDerivat)
				{
					continue;
				}

				showProgress.Invoke($"Lade Derivat '{derivat}'");
				//Initialisiere Zubehörregeln und Manufacturer
				//Achtung: Hier werden die Invarianten noch nicht validiert: Reine Lädt-Operation
				kvp.Value.MaterialRepository.TryGetArticle(dummyDatanormLink);
			}
			// The flag is set only after the loop finishes. If a load throws, the flag stays false
			// and the next call starts over.
			_initedRepos = true;
		}

		private static IDictionary<Derivat, DerivatData> GetDerivatDatas(
			IUnfilteredProductData unfilteredProductData, 
			IMaterialRepository aktivesRepository,
			string programDataPath,
			Derivat aktivesDerivat,
			string[] gewerkIds,
			bool alleDerivateValidieren)
		{
			Dictionary<Derivat, DerivatData> derivatDatas = new Dictionary<Derivat, DerivatData>();
			// When the list holds a derivat more than once, the Add below throws an
			// ArgumentException.
			foreach (Derivat derivat in Derivat.VerfügbareDerivate)
			{
				DerivatData derivatData;
				if (derivat == aktivesDerivat)
				{
					derivatData = new DerivatData(
						derivat,
						aktivesRepository,
						CreateGewerkProductDatas(unfilteredProductData, derivat, gewerkIds));
				}
				else if (alleDerivateValidieren)
				{
					// Only the material repository is kept, and the manufacturer repository from
					// the out parameter is ignored.
					IManufacturerRepository ignoreManufacturer;
					IMaterialRepository materialRepository = CreateFilteredMaterialRepository(derivat, programDataPath, out ignoreManufacturer);
					derivatData = new DerivatData(
						derivat,
						materialRepository,
						CreateGewerkProductDatas(unfilteredProductData, derivat, gewerkIds));
				}
				else
				{
					continue;
				}

				derivatDatas.Add(derivat, derivatData);
			}

			return derivatDatas;
		}

		public static FilteredMaterialRepository CreateFilteredMaterialRepository(Derivat derivat, string programDataPath, out IManufacturerRepository manufacturerRepository)
		{
			// For example, a programDataPath of "C:\\Data" reads from "C:\\Data\\Material", with
			// the assortment taken from the derivat's Sortiment.
			MaterialRepository dataConverterMaterialRepo = new MaterialRepository(Path.Combine(programDataPath, "Material"), string.Empty, new AssortmentId(derivat.Sortiment));
			manufacturerRepository = dataConverterMaterialRepo.ManufacturerRepository;
			return new FilteredMaterialRepository(dataConverterMaterialRepo);
		}

		private static IDictionary<string, IProductData> CreateGewerkProductDatas(IUnfilteredProductData unfilteredProductData, Derivat derivat, IEnumerable<string> gewerkIds)
		{
			Dictionary<string, IProductData> productDatas = new Dictionary<string, IProductData>();
			foreach (string gewerkId in gewerkIds)
			{
				// A gewerk id that appears twice makes Add throw an ArgumentException.
				productDatas.Add(gewerkId, CreateFilteredProductData(unfilteredProductData, derivat, gewerkId));
			}

			return productDatas;
		}

		private static FilteredProductData CreateFilteredProductData(IUnfilteredProductData unfilteredProductData, Derivat derivat, string gewerkId)
		{
			// The lambda captures the derivat, so the filtered data always reports that same
			// derivat.
			return new FilteredProductData(unfilteredProductData, () => derivat, gewerkId);
		}

		public DerivatData CreateDocumentDerivatData(DerivatData derivatData, string herstellerId, string gewerkId)
		{
			// The product data comes from this instance's unfiltered data, while the derivat and
			// material repository are shared with the given DerivatData.
			FilteredProductData filteredProductData = new FilteredProductData(_unfilteredProductData, () => derivatData.Derivat, gewerkId);

			return new DerivatData(
				derivatData.Derivat,
				derivatData.MaterialRepository,
				new Dictionary<string, IProductData>()
				{
					{ gewerkId, filteredProductData }
				});
		}
	}
}
