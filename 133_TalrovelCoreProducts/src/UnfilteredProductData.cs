/*
 * Loads all unfiltered product data synchronously in the constructor from the data folder. This
 * covers the VDI and pump technical data providers, a combined technical data repository, and the
 * Produktfolgen groups from XML plus the component repository. Each loading step is passed to
 * PerformanceLogger.Log under its own label. The technical and VDI repository properties resolve
 * from a private Unity container on each read, while the two Produktfolgen repositories are stored
 * in properties.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Repositories;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.Vdi3805Provider;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Products
{
	public class UnfilteredProductData : IUnfilteredProductData
	{
		private readonly string _datapath;
		private readonly IUnityContainer _unityContainer = new UnityContainer();
		private readonly ProgressManager _progressManager = new ProgressManager();

		public UnfilteredProductData(string datapath)
		{
			_datapath = datapath;

			InitializeProductData();
		}

		private void InitializeProductData()
		{
			var herstellerDirectory = Path.Combine(_datapath, "Material", "data");

			_unityContainer.RegisterInstance(_progressManager);

			// Declared outside the logged steps because the step that builds the combined
			// repository reads both providers set in the earlier steps, so the steps must keep
			// this order.
			IVdiDatenProvider vdiDatenProvider = null;
			PerformanceLogger.Log("VDI-Datenprovider laden", () =>
			{
				vdiDatenProvider = VdiDatenProvider.LoadEncrypted(herstellerDirectory);
				// Both providers are registered under the same interface with different names, so
				// neither replaces the other.
				_unityContainer.RegisterInstance<ITechnischeDatenProvider>("VDI-Datenprovider", vdiDatenProvider,
					new ContainerControlledLifetimeManager());
			});

			Material.TechnicalData.PumpProviders.Repositories.PumpRepository pumpProvider = null;
			PerformanceLogger.Log("Pumpenprovider laden", () =>
			{
				pumpProvider = new Material.TechnicalData.PumpProviders.Repositories.PumpRepository(
					herstellerDirectory);
				pumpProvider.PreLoadPumps();
				_unityContainer.RegisterInstance<ITechnischeDatenProvider>("Pumpenprovider", pumpProvider,
					new ContainerControlledLifetimeManager());
			});

			PerformanceLogger.Log("Produktdaten initialisieren", () =>
			{
				_unityContainer.RegisterInstance<ITechnischeDatenRepository>(
					new TechnischeDatenRepositoryWrapper(new ITechnischeDatenProvider[] {vdiDatenProvider, pumpProvider}));
				_unityContainer.RegisterInstance(vdiDatenProvider.VdiRepository);
			});

			PerformanceLogger.Log("Produktfolgen laden", () =>
			{
				var produktfolgenGruppenBasisDatenVerzeichnis = Path.Combine(_datapath, "Material", "Produktfolgen");
				ProduktfolgenGruppenInfoRepository =
					new XmlProduktfolgenGruppenInfoRepository(produktfolgenGruppenBasisDatenVerzeichnis);
				_unityContainer.RegisterInstance(ProduktfolgenGruppenInfoRepository,
					new ContainerControlledLifetimeManager());

				// Loads the group repositories from the Produktfolgen folder, using the info
				// repository created just above.
				var produktfolgenGruppenRepositories = XmlProduktfolgenPersistenceService
					.Load(produktfolgenGruppenBasisDatenVerzeichnis, ProduktfolgenGruppenInfoRepository).ToArray();

				var componentRepository = ComponentRepository.DefaultInstance;

				// The component repository comes first in the composite, followed by the
				// repositories loaded from XML.
				var gewerksProduktfolgenRepositories = new IGewerksProduktfolgenGruppenRepository[] {componentRepository}
					.Concat(produktfolgenGruppenRepositories);

				GewerksProduktfolgenGruppenRepository =
					new CompositeProduktfolgenGruppenRepository(gewerksProduktfolgenRepositories.ToArray());
			});

			// Subscribed after loading, so progress reported during loading is not forwarded from
			// this object.
			_progressManager.Progress += OnProgress;
		}

		private void OnProgress(object sender, ProgressEvent progressEvent)
		{
			Progress?.Invoke(this, progressEvent);
		}

		public event EventHandler<ProgressEvent> Progress;

		public ITechnischeDatenRepository TechnischeDatenRepository =>
			_unityContainer.Resolve<ITechnischeDatenRepository>();

		public IVdiRepository VdiRepository => _unityContainer.Resolve<IVdiRepository>();
		public IGewerksProduktfolgenGruppenRepository GewerksProduktfolgenGruppenRepository { get; private set; }
		public IProduktfolgenGruppenInfoRepository ProduktfolgenGruppenInfoRepository { get; set; }
	}
}
