/*
 * Holds one process-wide set of KTS calculation services. CheckCreate stores the repositories, the
 * program data path and the product data in a single instance. On its first read, the Services
 * property builds a KtsSecondLevelServices from them. That nested class wires the heat-exchanger
 * calculation, thermobox and thermotank calculations, validation rules, variant search, image
 * generators and demand-profile repositories into each other in one constructor. Callers must call
 * CheckCreate before reading Instance, and Instance.Services is built only on its first read.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Material.Contracts;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Material;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Validation;
using Talrovel.KTS.Services.Validation.Rules;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.Services.Visualization.Thermotank;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Common.UiServices.Fakes;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Persistence.Repositories;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.UI.Contracts;
using Talrovel.KTS.UI.KtsDocument;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
	public class KtsSingletonServices
	{
		/// <summary>
		/// Stays null until the Services getter first runs; after that the same object is returned
		/// on every read.
		/// </summary>
		private KtsSecondLevelServices _services;
		/// <summary>
		/// A single event object is reused for every progress report. It is created together with
		/// the services, so ProgressHandler needs Services to have been read first.
		/// </summary>
		private ProgressEvent _progressEvent;

		public event EventHandler<ProgressEvent> Progress;

		/// <summary>
		/// Null until CheckCreate runs; the private setter means only this class assigns it.
		/// </summary>
		public static KtsSingletonServices Instance
		{
			get; private set;
		}

		public KtsSecondLevelServices Services
		{
			get
			{
				// The lock lets concurrent first reads build the services only once; later reads
				// just return the stored object.
				lock (this)
				{
					// init if not done yet
					if (_services == null)
					{
						_progressEvent = new ProgressEvent();
						
						KtsSecondLevelServices services = null;
						
						// The construction runs inside PerformanceLogger.Log under the label
						// KtsSecondLevelServices, and the result is carried out through the
						// captured local.
						PerformanceLogger.Log("KtsSecondLevelServices", () =>
						{
							services = new KtsSecondLevelServices(ProduktfolgenRepository,
								MaterialRepository, ProgramDataPath, TechnischeDatenRepository, ProductData, ProductServices, ManufacturerRepository);
						});

						// The field is assigned only after the lambda has returned, so the null
						// check above keeps seeing null until the services are fully constructed.
						_services = services;
					}

					return _services;
				}
			}
		}

		/// <summary>
		/// Copies the three values into the shared event object and raises Progress with it, so
		/// handlers receive the same instance each time and see it change on the next report.
		/// </summary>
		private void ProgressHandler(string description, int progressValue, int progressMaximum)
		{
			_progressEvent.Description = description;
			_progressEvent.ProgressValue = progressValue;
			_progressEvent.ProgressMaximum = progressMaximum;
			Progress?.Invoke(this, _progressEvent);
		}

		public IProduktfolgenRepository ProduktfolgenRepository { get; }

		public IMaterialRepository MaterialRepository { get; }

		public string ProgramDataPath { get; }

		public ITechnischeDatenRepository TechnischeDatenRepository { get; }

		public IProductData ProductData { get; }

		public IProductServices ProductServices { get; }

		public IManufacturerRepository ManufacturerRepository { get; }

		/// <summary>
		/// The first call creates the instance; every later call returns it unchanged and ignores
		/// its arguments, so the first caller's repositories and path hold for the whole process.
		/// Product services and manufacturer repository may be null, and the second-level services
		/// then build their own.
		/// </summary>
		public static KtsSingletonServices CheckCreate(IProduktfolgenRepository produktfolgenRepository, IMaterialRepository materialRepository,
			string programDataPath, ITechnischeDatenRepository technischeDatenRepository,
			IProductData productData, IProductServices productServices = null, IManufacturerRepository manufacturerRepository = null
		)
		{
			if (Instance != null)
			{
				return Instance;
			}

			Instance = new KtsSingletonServices(produktfolgenRepository, materialRepository, programDataPath, technischeDatenRepository,
				productData, productServices, manufacturerRepository);
			return Instance;
		}

		private KtsSingletonServices(IProduktfolgenRepository produktfolgenRepository, IMaterialRepository materialRepository,
			string programDataPath, ITechnischeDatenRepository technischeDatenRepository,
			IProductData productData, IProductServices productServices, IManufacturerRepository manufacturerRepository)
		{
			ProductData = productData;
			ProductServices = productServices;
			ManufacturerRepository = manufacturerRepository;
			ProduktfolgenRepository = produktfolgenRepository;
			MaterialRepository = materialRepository;
			ProgramDataPath = programDataPath;
			TechnischeDatenRepository = technischeDatenRepository;
		}

		#region KtsSecondLevelServices

		/// <summary>
		/// Owns the calculation, variant search, image and profile services built from the
		/// repositories. All of them are created in its constructor, and the profile repositories
		/// are filled through CheckInitBedarfsProfilRepositories.
		/// </summary>
		public class KtsSecondLevelServices
		{
			/// <summary>
			/// Creates a new German culture object on every read.
			/// </summary>
			public static CultureInfo KtsCultureInfo => new CultureInfo("de");

			public KtsBerechnungsService KtsBerechnungsService
			{
				get;
			
			}


			public KtsVariantenBerechnungsService KtsVariantenBerechnungsService { get; }

			public KtsImageGenerator KtsImageGenerator { get; }

			public ThermoTankImageGenerator ThermoTankImageGenerator { get; }

			public BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> BedarfsProfilRepository { get; private set; }

			/// <summary>
            /// Bedarfsprofile für Zirkulation und Sonderentnahmen
            /// </summary>
            public BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> SonderProfilRepository { get; private set; }

			public BedarfsProfilErmittlungsService BedarfsProfilErmittlungsService { get; }


			/// <summary>
			/// Order matters: the profile repositories must exist before
			/// BedarfsProfilErmittlungsService.
			/// </summary>
			public KtsSecondLevelServices(IProduktfolgenRepository produktfolgenRepository, IMaterialRepository materialRepository,
				string programDataPath, ITechnischeDatenRepository technischeDatenRepository, IProductData productData,
				IProductServices productServices, IManufacturerRepository manufacturerRepository)
			{
				// One heat-exchanger calculation instance is shared by the thermobox calculation
				// and the thermotank inflow-speed validation rule.
				var wärmetauscherBerechnung = new WärmetauscherBerechnungNachTelviroService();

				// The wizard hands on only the product data: the product services (the primary circuit's elbows) and the
				// manufacturers are read from the program data folder, as the product data's own loader reads them.
				productServices = productServices ?? new ProductServices(new UnfilteredProductData(programDataPath), programDataPath, programDataPath);
				// When no repository is passed in, manufacturer data comes from the folder
				// Material\data below the program data path.
				manufacturerRepository = manufacturerRepository ?? new XmlPerDirectoryManufacturerRepository(Path.Combine(programDataPath, "Material", "data"));

				var thermoboxBerechnung = new ThermoboxBerechnung(wärmetauscherBerechnung);

				// THERMOTANK
				var thermobox = new ThermoboxHydraulikBerechnungsService(productData);
				var thermotankFühlerBerechnung = new ThermotankFühlerBerechnungsService();
				

				// Regelwerk
				var validationService = new KtsValidationService(new ValidationRule[]
				{
					new AbmessungenValidationRule(),
					new PwhTemperaturBeiDesinfektionValidationRule(),
					new SekundärkreisDruckverlustValidationRule(),
					new ThermoTankEinströmGeschwindigkeitsValidationRule(wärmetauscherBerechnung),
				});
				
				// Gesamtberechnung
				KtsBerechnungsService = new KtsBerechnungsService(thermoboxBerechnung, thermobox, thermotankFühlerBerechnung, validationService, productData, productServices);
				// The wizard's pages report the calculation through the document controller's events, so the variant
				// search runs with the silent indicator.
				KtsVariantenBerechnungsService = new KtsVariantenBerechnungsService(KtsBerechnungsService,
					new FakeExceptionalProgressIndicator(), materialRepository, manufacturerRepository, productData);
				
				var ktsImageRepository = new ImageRepository();
            
				KtsImageGenerator = new KtsImageGenerator(ktsImageRepository);
				ThermoTankImageGenerator = new ThermoTankImageGenerator();

		        // Bedarfsprofil
		        CheckInitBedarfsProfilRepositories(programDataPath);
		        // Both profile repositories were filled by the call above, so the determination
		        // service receives a non-null reference repository.
		        BedarfsProfilErmittlungsService = new BedarfsProfilErmittlungsService(BedarfsProfilRepository);
			}

		    internal void CheckInitBedarfsProfilRepositories(string programDataPath)
            {
                // The guard checks only the reference repository, but both repositories are set
                // together here, so repeated calls leave them unchanged.
                if (BedarfsProfilRepository != null) return;
                // Bedarfsprofil
		        BedarfsProfilRepository = CreateBedarfsProfilRepository(programDataPath);
		        SonderProfilRepository =  CreateSonderProfilRepository(programDataPath);
            }

            private BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> CreateBedarfsProfilRepository(
				string programDataPath)
			{
				// With program data path P the folder is P\KtsDaten\Profile\Bedarfsprofile.
				// CreateDirectory makes missing folders and does nothing when the folder exists,
				// so the repository is handed a folder that exists.
				string destFolder = Path.Combine(programDataPath, @"KtsDaten\Profile\Bedarfsprofile");
				Directory.CreateDirectory(destFolder);

				return new BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>(destFolder);
			}

            private BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> CreateSonderProfilRepository(string programDataPath)
            {
                // Works like the reference profiles, in the sibling folder Sonderprofile, e.g.
                // P\KtsDaten\Profile\Sonderprofile.
                string destFolder = Path.Combine(programDataPath, @"KtsDaten\Profile\Sonderprofile");
                Directory.CreateDirectory(destFolder);

                return new BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil>(destFolder);
            }
        }

        #endregion
    }
}
