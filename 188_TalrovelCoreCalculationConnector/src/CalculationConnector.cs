/*
 * Creates one connector per process that loads installation paths, application data and product
 * data a single time, then passes those same objects to every calculation document it builds.
 * Callers get the connector through either GetInstance overload. Whichever overload runs first
 * picks the constructor and its arguments, and every later call returns that same object.
 * NewCalculationDocument and OpenCalculationDocument differ only in passing null or a file name,
 * so new and opened documents share product data, license modes, material configurations and
 * assortment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Studio.Engine.Services;

namespace Talrovel.Core.Calculation.Connector
{
	public class CalculationConnector
	{
		/// <summary>
		/// Set by the first GetInstance call of either overload and never cleared in this class, so
		/// it lasts for the life of the process.
		/// </summary>
		private static CalculationConnector _instance;

		/// <summary>
		/// Lets DpniProductData load its material and manufacturer data itself from the program
		/// data and config paths, reporting through the optional progress callback.
		/// </summary>
		private CalculationConnector(Action signalProgressFunc, AssortmentId assortmentId, Derivat derivat,
			IReadOnlyDictionary<Trade, LicenseMode> licenseModes, IEnumerable<MaterialConfiguration> availableMaterialConfigurations, ConfigurationDataRepository configurationDataRepository = null)
		{
			_licenseModes = licenseModes;
			_assortmentId = assortmentId;
			// ToArray enumerates the caller's sequence once, so later documents do not re-run a
			// lazy query. A null sequence makes ToArray throw, so this argument must not be null.
			_availableMaterialConfigurations = availableMaterialConfigurations.ToArray();
			Installations.GetDefaultInstance(true);
			var configPath = TalrovelInstallationInfo.GetConfigPath();
			var programDataPath = TalrovelInstallationInfo.GetProgramDataPath();
			_talrovelApplicationData = new TalrovelApplicationData(programDataPath, configPath, configurationDataRepository);
			_dpniProductData = new DpniProductData(programDataPath, derivat, configPath, signalProgressFunc);
		}

		/// <summary>
		/// Used when the caller already holds the filtered material, manufacturer and unfiltered
		/// product repositories; they go to DpniProductData in place of the loading done by the
		/// other constructor.
		/// </summary>
		private CalculationConnector(IMaterialRepository filteredMaterialRepository,
			IManufacturerRepository manufacturerRepository, IUnfilteredProductData unfilteredProductData,
			Action signalProgressFunc, AssortmentId assortmentId, Derivat derivat, IReadOnlyDictionary<Trade, LicenseMode> licenseModes, IEnumerable<MaterialConfiguration> availableMaterialConfigurations, ConfigurationDataRepository configurationDataRepository = null)
		{
			_licenseModes = licenseModes;
			_assortmentId = assortmentId;
			_availableMaterialConfigurations = availableMaterialConfigurations.ToArray();
			Installations.GetDefaultInstance(true);
			var configPath = TalrovelInstallationInfo.GetConfigPath();
			var programDataPath = TalrovelInstallationInfo.GetProgramDataPath();
			_talrovelApplicationData = new TalrovelApplicationData(programDataPath, configPath, configurationDataRepository);
			_dpniProductData = new DpniProductData(programDataPath, derivat, filteredMaterialRepository,
				manufacturerRepository, unfilteredProductData, configPath, signalProgressFunc);
		}

		/// <summary>
		/// Arguments count only on the first call. If the first call passes assortment A and a
		/// later call passes B, the later call still gets the connector built with A, and the
		/// progress callback and repository given later are ignored.
		/// </summary>
		public static CalculationConnector GetInstance(AssortmentId assortmentId, Derivat derivat, IReadOnlyDictionary<Trade, LicenseMode> licenseModes,
			IEnumerable<MaterialConfiguration> availableMaterialConfigurations, Action signalProgressFunc = null, ConfigurationDataRepository configurationDataRepository = null)
		{
			return _instance ?? (_instance = new CalculationConnector(signalProgressFunc, assortmentId, derivat, licenseModes, availableMaterialConfigurations, configurationDataRepository));
		}

		public static CalculationConnector GetInstance(IMaterialRepository filteredMaterialRepository,
			IManufacturerRepository manufacturerRepository, IUnfilteredProductData unfilteredProductData,
			AssortmentId assortmentId, Derivat derivat, IReadOnlyDictionary<Trade, LicenseMode> licenseModes, IEnumerable<MaterialConfiguration> availableMaterialConfigurations, Action signalProgressFunc = null, ConfigurationDataRepository configurationDataRepository = null)
		{
			// Also returns an instance already made by the other overload, in which case the given
			// repositories are not used.
			return _instance ?? (_instance =
				new CalculationConnector(filteredMaterialRepository, manufacturerRepository, unfilteredProductData,
					signalProgressFunc, assortmentId, derivat, licenseModes, availableMaterialConfigurations, configurationDataRepository));
		}

		public CalculationDocument NewCalculationDocument(IComponentSelectionService componentSelectionService,
			Action<AnalyticalResult> createAnalyseLegend, IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche, bool activateInternalMessageView)
		{
			// The null in the file name position marks a new, empty document. All other arguments
			// are the connector's shared state plus the caller's services.
			return new CalculationDocument(_dpniProductData, _talrovelApplicationData, null, componentSelectionService,
				createAnalyseLegend, isPositionInsideEntwässerungsfläche, activateInternalMessageView, _licenseModes, _availableMaterialConfigurations, _assortmentId);
		}

		public CalculationDocument OpenCalculationDocument(string fileName,
			IComponentSelectionService componentSelectionService,
			Action<AnalyticalResult> createAnalyseLegend, IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche, bool activateInternalMessageView)
		{
			// Only the file name is handed on; reading the file is left to CalculationDocument.
			return new CalculationDocument(_dpniProductData, _talrovelApplicationData, fileName, componentSelectionService,
				createAnalyseLegend, isPositionInsideEntwässerungsfläche, activateInternalMessageView, _licenseModes, _availableMaterialConfigurations, _assortmentId);
		}

		/// <summary>
		/// These fields are set once in a constructor and passed by reference to every document
		/// this connector creates.
		/// </summary>
		private readonly TalrovelApplicationData _talrovelApplicationData;
		private readonly DpniProductData _dpniProductData;
		private readonly IReadOnlyDictionary<Trade, LicenseMode> _licenseModes;
		private readonly AssortmentId _assortmentId;
		private readonly MaterialConfiguration[] _availableMaterialConfigurations;
	}
}
