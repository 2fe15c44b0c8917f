/*
 * Builds the parts-list services from rule and data files found under one material directory. The
 * constructor scans that directory once and loads pipe-splitting lists, product sets and two
 * accessory rule sets into fields. Each generator created later shares these loaded objects. The
 * grouping method offers only a manufacturer grouping.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Partslist.Services;
using Talrovel.Common.Partslist.Services.Gruppierung;
using Talrovel.Common.Partslist.Services.Optimierung;
using Talrovel.Common.Partslist.Services.Optimierung.Splitten;
using Talrovel.Common.Partslist.Services.Zubehör;
using Talrovel.Material.ProductSet;
using Talrovel.Material.PipeSplitting;
using System.IO;

namespace Talrovel.Common.Partslist.Factories
{
    public class PartsListServicesFactory2 : IPartsListServicesFactory
    {
        #region Fields

        private readonly RegelRepository _previousZubehörRegeln; // Alte Zubehör Regeln
        private readonly ProduktSetOptimierungsService _produktSetOptimierungsService;
        private readonly ProgressHandler _progressHandler;
        private readonly PipeSplittingRepository _stückelungsListenRepository;
        private readonly StückeSplitService _stückeSplitService;
        private readonly RegelRepository _zubehörRegeln; 

        #endregion

        /// <summary>
        /// Directory.GetFiles throws if materialPath or its data subfolder is missing, so the
        /// factory cannot be built without both.
        /// </summary>
        public PartsListServicesFactory2(string materialPath, ProgressHandler progressHandler)
        {
            _progressHandler = progressHandler;
            // Must run before the next line, because the split service is built from this
            // repository.
            _stückelungsListenRepository = CreateStückelungsListenRepository(materialPath);
            _stückeSplitService = new StückeSplitService(_stückelungsListenRepository, progressHandler);
            _produktSetOptimierungsService = CreateProduktSetOptimierungsService(materialPath, progressHandler);
            // Previous and current accessory rules are told apart only by file extension, both
            // searched recursively under the data subfolder.
            _previousZubehörRegeln = new RegelRepository(Directory.GetFiles(Path.Combine(materialPath, "data"), "*.prevaccessories", SearchOption.AllDirectories));
            _zubehörRegeln = new RegelRepository(Directory.GetFiles(Path.Combine(materialPath, "data"), "*.accessories", SearchOption.AllDirectories));
        }

        public IProjektStücklistenGenerator CreateProjektStücklistenGenerator(TryGetArticleHandler tryGetArticleHandler)
        {
            // The duplicate-cumulation and accessory services are new for each call, while the
            // split service, product-set service and both rule repositories are shared by every
            // generator from this factory.
            return new ProjektStücklistenGenerator(_stückeSplitService, _produktSetOptimierungsService, tryGetArticleHandler, new DoppelteStückeKumulierungsService(), new ZubehörErmittlungsService(_progressHandler), _previousZubehörRegeln, _zubehörRegeln);
        }

        public IGruppierungsProvider[] GetGliederungsProvider(string programDataPath, GetUnknownManufacturerNameHandler getUnknownManufacturerNameHandler)
        {
            // Returns a single manufacturer provider, which receives the handler for unknown
            // manufacturer names.
            var provider = new List<IGruppierungsProvider>
            {
                new HerstellerGruppierungsProvider(getUnknownManufacturerNameHandler)
            };

            return provider.ToArray();
        }

        #region Private Methods

        private static ProduktSetOptimierungsService CreateProduktSetOptimierungsService(string materialPath, ProgressHandler progresshandler)
        {
            // Unlike the accessory rules, product sets are searched in the whole material
            // directory tree, not only under data.
            var stückPath = Directory.GetFiles(materialPath, "*.productset", SearchOption.AllDirectories);
            var produktSetCollection = new ProductSetCollection(stückPath);
            return new ProduktSetOptimierungsService(produktSetCollection, progresshandler);
        }

        private static PipeSplittingRepository CreateStückelungsListenRepository(string materialPath)
        {
            var stückelungsListenPath = Directory.GetFiles(materialPath, "*.pipesplitting", SearchOption.AllDirectories);
            var stückelungsListenRepository = new PipeSplittingRepository(stückelungsListenPath);
            return stückelungsListenRepository;
        }

        #endregion
    }
}
