using System;
using System.Collections.Generic;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Studio.Engine.Services;

namespace Talrovel.Core.Calculation.Connector
{
	public class CalculationConnector
	{
		private static CalculationConnector _instance;

		private CalculationConnector(Action signalProgressFunc, Derivat derivat,
			IReadOnlyDictionary<Trade, LicenseMode> licenseModes, ConfigurationDataRepository configurationDataRepository = null)
		{
			_licenseModes = licenseModes;
			Installations.GetDefaultInstance(true);
			var configPath = TalrovelInstallationInfo.GetConfigPath();
			var programDataPath = TalrovelInstallationInfo.GetProgramDataPath();
			_talrovelApplicationData = new TalrovelApplicationData(programDataPath, configPath, configurationDataRepository);
			_dpniProductData = new DpniProductData(programDataPath, derivat, configPath, signalProgressFunc);
		}

		private CalculationConnector(IMaterialRepository filteredMaterialRepository,
			IManufacturerRepository manufacturerRepository, IUnfilteredProductData unfilteredProductData,
			Action signalProgressFunc, Derivat derivat, IReadOnlyDictionary<Trade, LicenseMode> licenseModes, ConfigurationDataRepository configurationDataRepository = null)
		{
			_licenseModes = licenseModes;
			Installations.GetDefaultInstance(true);
			var configPath = TalrovelInstallationInfo.GetConfigPath();
			var programDataPath = TalrovelInstallationInfo.GetProgramDataPath();
			_talrovelApplicationData = new TalrovelApplicationData(programDataPath, configPath, configurationDataRepository);
			_dpniProductData = new DpniProductData(programDataPath, derivat, filteredMaterialRepository,
				manufacturerRepository, unfilteredProductData, configPath, signalProgressFunc);
		}

		public static CalculationConnector GetInstance(Derivat derivat, IReadOnlyDictionary<Trade, LicenseMode> licenseModes,
			Action signalProgressFunc = null, ConfigurationDataRepository configurationDataRepository = null)
		{
			return _instance ?? (_instance = new CalculationConnector(signalProgressFunc, derivat, licenseModes, configurationDataRepository));
		}

		public static CalculationConnector GetInstance(IMaterialRepository filteredMaterialRepository,
			IManufacturerRepository manufacturerRepository, IUnfilteredProductData unfilteredProductData,
			Derivat derivat, IReadOnlyDictionary<Trade, LicenseMode> licenseModes, Action signalProgressFunc = null, ConfigurationDataRepository configurationDataRepository = null)
		{
			return _instance ?? (_instance =
				new CalculationConnector(filteredMaterialRepository, manufacturerRepository, unfilteredProductData,
					signalProgressFunc, derivat, licenseModes, configurationDataRepository));
		}

		public CalculationDocument NewCalculationDocument(IComponentSelectionService componentSelectionService,
			Action<AnalyticalResult> createAnalyseLegend, IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche, bool activateInternalMessageView)
		{
			return new CalculationDocument(_dpniProductData, _talrovelApplicationData, null, componentSelectionService,
				createAnalyseLegend, isPositionInsideEntwässerungsfläche, activateInternalMessageView, _licenseModes);
		}

		public CalculationDocument OpenCalculationDocument(string fileName,
			IComponentSelectionService componentSelectionService,
			Action<AnalyticalResult> createAnalyseLegend, IsPositionInsideUpwRoomHandler isPositionInsideEntwässerungsfläche, bool activateInternalMessageView)
		{
			return new CalculationDocument(_dpniProductData, _talrovelApplicationData, fileName, componentSelectionService,
				createAnalyseLegend, isPositionInsideEntwässerungsfläche, activateInternalMessageView, _licenseModes);
		}

		private readonly TalrovelApplicationData _talrovelApplicationData;
		private readonly DpniProductData _dpniProductData;
		private readonly IReadOnlyDictionary<Trade, LicenseMode> _licenseModes;
	}
}
