/*
 * Builds the product services on top of unfiltered product data, partly by hand and partly through
 * a private Unity container. The compatibility and adapter services are constructed directly and
 * registered as instances. The remaining three are resolved from the container after all
 * registrations, so their constructor dependencies come from what was registered. Progress events
 * from a shared ProgressManager are re-raised from this object.
 */
using System;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Produktdaten.Services;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Services.FormstückErmittlung;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Products
{
	public class ProductServices : IProductServices
	{
		private readonly IUnityContainer _unityContainer = new UnityContainer();
		private readonly ProgressManager _progressManager = new ProgressManager();

		public ProductServices(IUnfilteredProductData productData, string datapath, string cachePath)
		{
			_unityContainer.RegisterInstance(_progressManager);

			// Created first because both the adapter combination service and the adapter service
			// take it.
			AnschlussKompatibilitätsService = new AnschlussKompatibilitätsService(datapath);
			var adapterKombinierungsService = new AdapterKombinierungsService(productData.TechnischeDatenRepository,
				AnschlussKompatibilitätsService, _progressManager);

			AdapterErmittlungsService = new AdapterErmittlungsService(adapterKombinierungsService,
				AnschlussKompatibilitätsService, productData.TechnischeDatenRepository, cachePath);

			_unityContainer.RegisterInstance(AnschlussKompatibilitätsService);
			_unityContainer.RegisterInstance(AdapterErmittlungsService);
			// ContainerControlledLifetimeManager keeps one instance per container, so each service
			// resolves to the same object every time.
			_unityContainer.RegisterType<IRohrKupplungsErmittlungsService, RohrKupplungsErmittlungsService>(
				new ContainerControlledLifetimeManager());
			_unityContainer.RegisterType<IVerzweigungsBauteilProduktErmittlungsService,
					VerzweigungsBauteilBauteilProduktErmittlungsService>(new ContainerControlledLifetimeManager());
			_unityContainer.RegisterType<IFormstückErmittlung, FormstückErmittlungsService>(
				new ContainerControlledLifetimeManager());
			_unityContainer.RegisterInstance<IUnfilteredProductData>(productData);
			_unityContainer.RegisterInstance<ITechnischeDatenRepository>(productData.TechnischeDatenRepository);

			// Resolving only after every registration above lets the container inject the
			// registered progress manager, compatibility service, adapter service, product data
			// and technical repository where the constructors ask for them.
			RohrKupplungsErmittlungsService = _unityContainer.Resolve<IRohrKupplungsErmittlungsService>();
			VerzweigungsBauteilProduktErmittlungsService =
				_unityContainer.Resolve<IVerzweigungsBauteilProduktErmittlungsService>();
			FormstückErmittlungsService = _unityContainer.Resolve<IFormstückErmittlung>();

			// Subscribed last, so progress reported while this constructor runs is not forwarded.
			_progressManager.Progress += OnProgress;
		}

		private void OnProgress(object sender, ProgressEvent progressEvent)
		{
			Progress?.Invoke(this, progressEvent);
		}

		public event EventHandler<ProgressEvent> Progress;
		public IAdapterErmittlungsService AdapterErmittlungsService { get; }
		public IRohrKupplungsErmittlungsService RohrKupplungsErmittlungsService { get; }
		public IVerzweigungsBauteilProduktErmittlungsService VerzweigungsBauteilProduktErmittlungsService { get; }
		public IFormstückErmittlung FormstückErmittlungsService { get; }
		public IAnschlussKompatibilitätsService AnschlussKompatibilitätsService { get; set; }
	}
}
