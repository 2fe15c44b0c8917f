/*
 * Builds the wizard pages' calculation, validation, product and image services in one constructor.
 * Callers pass in repositories and a program-data path, and the constructor derives everything
 * else. Shared instances such as the Telviro heat-exchanger service and the product factory are
 * wired into several consumers. The two demand-profile repositories are static, so every instance
 * reuses whatever the first initialization created. Each profile repository draws on a folder
 * beside the assembly and a folder under the program-data path, and the latter is created when
 * missing.
 */
using Talrovel.Common.Services.Contracts.Interfaces;
using Talrovel.Core.Material.Contracts;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Bedarfsprofile.Model;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Material.ArticleInfo;
using Talrovel.KTS.Material.Material;
using Talrovel.KTS.Options.Repositories;
using Talrovel.KTS.Products.Repositories;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Berechnung.Thermobox;
using Talrovel.KTS.Services.Berechnung.Thermotank;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.KTS.Services.Visualization.Thermotank;
using Talrovel.KTS.UI.Repositories;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.ComponentData;
using Talrovel.Material.TechnicalData.Repositories;
using System.Globalization;
using System.IO;
using Talrovel.KTS.Material;
using Talrovel.KTS.Services.Validation;
using Talrovel.KTS.Services.Validation.Rules;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
    internal class SingletonServices
    {
        /// <summary>
        /// Returns a new German culture object on every access; both profile repositories receive
        /// it when they are created.
        /// </summary>
        public static CultureInfo KtsCultureInfo => new CultureInfo("de");

        public IProduktfolgenRepository ProduktfolgenRepository { get; }

        public IMaterialRepository MaterialRepository { get; }

        public string ProgramDataPath { get; }

        public IProductFactory ProductFactory { get; }

        public KtsBerechnungsService KtsBerechnungsService { get; }

        public KtsVariantenBerechnungsService KtsVariantenBerechnungsService { get; }

        public KtsImageGenerator KtsImageGenerator { get; }

        public ThermoTankImageGenerator ThermoTankImageGenerator { get; }

        /// <summary>
        /// Static, so it is shared by all instances; it is assigned only inside
        /// CheckInitBedarfsProfilRepositories.
        /// </summary>
        public static BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> BedarfsProfilRepository { get; private set; }

        public static BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> SonderProfilRepository { get; private set; }

        public BedarfsProfilErmittlungsService BedarfsProfilErmittlungsService { get; }
        public SingletonServices(IProduktfolgenRepository produktfolgenRepository, IMaterialRepository materialRepository, 
            string programDataPath, ITechnischeDatenRepository technischeDatenRepository)
        {
            ProduktfolgenRepository = produktfolgenRepository;
            MaterialRepository = materialRepository;
            ProgramDataPath= programDataPath;

            // One heat-exchanger calculation instance is shared by the thermobox calculation and
            // the thermotank inflow-velocity validation rule.
            var wWtBerechnungsService = new WärmetauscherBerechnungNachTelviroService();
            var thermoboxBerechnung =new ThermoboxBerechnung(wWtBerechnungsService);
            var productInfoRepository = new MaterialProductInfoRepository(new ArticlesRepository(materialRepository));
            var componentData = new ComponentDataMaterial(technischeDatenRepository);
            // Built before the hydraulic, calculation and variant services because each of them
            // takes this factory; "de" is passed as the language code.
            ProductFactory = new ProductFactory(componentData, productInfoRepository, produktfolgenRepository, "de");
            var thermoboxHydraulikBerechnungsService = new ThermoboxHydraulikBerechnungsService(ProductFactory);

            var thermotankFühlerBerechnungsService = new ThermotankFühlerBerechnungsService();

            var ruleset = new ValidationRule[]
            {
                new AbmessungenValidationRule(),
                new PwhTemperaturBeiDesinfektionValidationRule(),
                new SekundärkreisDruckverlustValidationRule(),
                new ThermoTankEinströmGeschwindigkeitsValidationRule(wWtBerechnungsService)
            };
            // The validation service receives the four rules above and is then handed to the
            // calculation service.
            var ktsValidationService = new KtsValidationService(ruleset);

            // Constructed only after all of its dependencies exist; the variant service on the
            // next line wraps this instance together with the same product factory.
            KtsBerechnungsService = new KtsBerechnungsService(thermoboxBerechnung,
                thermoboxHydraulikBerechnungsService, thermotankFühlerBerechnungsService,
                ktsValidationService,
                ProductFactory, produktfolgenRepository);
            KtsVariantenBerechnungsService = new KtsVariantenBerechnungsService(KtsBerechnungsService, ProductFactory);
           var imageRepository = new ImageRepository();
            KtsImageGenerator = new KtsImageGenerator(imageRepository);
            ThermoTankImageGenerator = new ThermoTankImageGenerator(null);


            // Must run before the next statement, which reads the static reference repository; on
            // a first construction that property is still null until this call assigns it.
            CheckInitBedarfsProfilRepositories(programDataPath);

            BedarfsProfilErmittlungsService =
                new BedarfsProfilErmittlungsService(BedarfsProfilRepository);
        }

        internal static void CheckInitBedarfsProfilRepositories(string programDataPath)
        {
            // Returning early here means repeated constructions, or direct calls, never rebuild or
            // reload the profile repositories once the reference repository has been assigned.
            if (BedarfsProfilRepository != null)
            {
                return;
            }

            // Both repositories are assigned here, one after the other, using the same
            // program-data path.
            BedarfsProfilRepository = CreateBedarfsProfilRepository(programDataPath);
            SonderProfilRepository = CreateSonderProfilRepository(programDataPath);
        }

        private static BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> CreateBedarfsProfilRepository(string programDataPath)
        {
            // Example: a program-data path of C:\Data gives
            // C:\Data\KtsDaten\Profile\Bedarfsprofile. CreateDirectory has no effect when the
            // folder already exists.
            var programDataBedarfsprofilePath = Path.Combine(programDataPath, @"KtsDaten\Profile\Bedarfsprofile");
            System.IO.Directory.CreateDirectory(programDataBedarfsprofilePath);
            // Resolves the folder that contains this assembly's file, so the shipped profiles are
            // found next to the program no matter what the working directory is.
            string strExeFilePath = System.IO.Path.GetDirectoryName(typeof(SingletonServices).Assembly.Location);
            var programBedarfsprofilePath = Path.Combine(strExeFilePath, @"KtsDaten\Profile\Bedarfsprofile");

            // Both folders are passed in this order: first the folder beside the assembly, then
            // the program-data folder.
            var repo =
                new BedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>(KtsCultureInfo,
                    new[] { programBedarfsprofilePath, programDataBedarfsprofilePath });
            return repo;
        }

        
        /// <summary>
        /// Follows the same steps as the reference repository, but uses the Sonderprofile subfolder
        /// and the special building and profile types.
        /// </summary>
        private static BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> CreateSonderProfilRepository(string programDataPath)
        {
            var programDataSonderprofilePath = Path.Combine(programDataPath, @"KtsDaten\Profile\Sonderprofile");
            System.IO.Directory.CreateDirectory(programDataSonderprofilePath);
            string strExeFilePath = System.IO.Path.GetDirectoryName(typeof(SingletonServices).Assembly.Location);
            var programSonderprofilePath = Path.Combine(strExeFilePath, @"KtsDaten\Profile\Sonderprofile");

            var repo =
                new BedarfsProfilRepository<SonderGebäudeTyp, SonderProfil>(KtsCultureInfo,
                    new[] { programSonderprofilePath, programDataSonderprofilePath });

            return repo;
        }
    }
}
