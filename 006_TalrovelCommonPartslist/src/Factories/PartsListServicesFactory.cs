/*
 * Loads material data files below a material directory once, at construction, and hands out
 * parts-list generators that share them. The constructor scans for pipe-splitting, product-set and
 * accessory-rule files and builds the matching repositories and services.
 * CreateProjektStücklistenGenerator combines these shared instances with the caller's article
 * lookup. Each generator also gets a new duplicate-cumulation service and a new accessory
 * detection service. Construction is the expensive step; creating generators afterwards only
 * allocates the small per-call services.
 */
using System.IO;

using Talrovel.Common.Partslist.Services;
using Talrovel.Common.Partslist.Services.Optimierung;
using Talrovel.Common.Partslist.Services.Optimierung.Splitten;
using Talrovel.Common.Partslist.Services.Zubehör;
using Talrovel.Material.PipeSplitting;
using Talrovel.Material.ProductSet;

namespace Talrovel.Common.Partslist.Factories
{
    public class PartsListServicesFactory : IPartsListServicesFactory
    {
        private readonly RegelRepository _previousZubehörRegeln;
        private readonly ProduktSetOptimierungsService _produktSetOptimierungsService;
        private readonly ProgressHandler _progressHandler;
        private readonly StückeSplitService _stückeSplitService;
        private readonly RegelRepository _zubehörRegeln;

        public PartsListServicesFactory(string materialPath, ProgressHandler progressHandler)
        {
            _progressHandler = progressHandler;
            // Directory.GetFiles throws if the directory does not exist. The material path
            // therefore has to exist before this factory is constructed.
            PipeSplittingRepository pipeSplittingRepo = CreateStückelungsListenRepository(materialPath);

            _stückeSplitService = new StückeSplitService(pipeSplittingRepo, progressHandler);
            _produktSetOptimierungsService = CreateProduktSetOptimierungsService(materialPath, progressHandler);

            // Both accessory rule sets are read only from the "data" subfolder, recursively, and
            // told apart by file extension. That subfolder must exist as well, or construction
            // throws.
            _previousZubehörRegeln = new RegelRepository(
                Directory.GetFiles(Path.Combine(materialPath, "data"), "*.prevaccessories", SearchOption.AllDirectories));
            _zubehörRegeln = new RegelRepository(
                Directory.GetFiles(Path.Combine(materialPath, "data"), "*.accessories", SearchOption.AllDirectories));
        }

        private static ProduktSetOptimierungsService CreateProduktSetOptimierungsService(
            string materialPath,
            ProgressHandler progresshandler)
        {
            // Product-set files are searched recursively across the whole material tree, not just
            // the "data" subfolder.
            string[] produktSetDateien = Directory.GetFiles(materialPath, "*.productset", SearchOption.AllDirectories);
            var produktSetKollektion = new ProductSetCollection(produktSetDateien);
            return new ProduktSetOptimierungsService(produktSetKollektion, progresshandler);
        }

        private static PipeSplittingRepository CreateStückelungsListenRepository(string materialPath)
        {
            // Pipe-splitting files are likewise collected from the entire material tree,
            // recursively.
            string[] pipeSplittingDateien = Directory.GetFiles(materialPath, "*.pipesplitting", SearchOption.AllDirectories);
            var pipeSplittingKollektion = new PipeSplittingRepository(pipeSplittingDateien);
            return pipeSplittingKollektion;
        }

        /// <summary>
        /// The cumulation and accessory detection services are created anew on each call. The split
        /// and optimisation services and both rule repositories are the same instances for every
        /// generator.
        /// </summary>
        public IProjektStücklistenGenerator CreateProjektStücklistenGenerator(TryGetArticleHandler tryGetArticleHandler)
        {
            return new ProjektStücklistenGenerator(
                _stückeSplitService,
                _produktSetOptimierungsService,
                tryGetArticleHandler,
                new DoppelteStückeKumulierungsService(),
                new ZubehörErmittlungsService(_progressHandler),
                _previousZubehörRegeln,
                _zubehörRegeln);
        }
    }
}
