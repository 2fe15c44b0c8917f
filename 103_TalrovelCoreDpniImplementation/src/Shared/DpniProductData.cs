/*
 * Holds the product data that the trades of a DPNI document share, and builds each source only
 * when its property is first read. Both constructors only record the paths, the derivative and its
 * assortment, then wrap every source in a Lazy. The first constructor loads product data, material
 * and the component library from the program data folder. The second takes material, manufacturer
 * and unfiltered product data already loaded and builds only the currency symbols and the
 * component library itself. After a source is created, Loaded calls signalProgressFunc, so callers
 * can count progress steps as sources come in.
 */
using System;
using System.IO;
using Talrovel.Common.Installation;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Implementation;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Products;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    /// Die Produktdaten, die alle Gewerke eines DPNI-Dokumentes teilen: Hersteller- und Produktfolgendaten, Material,
    /// Hersteller, Währungssymbole und die Bauteil-Bibliothek unter dem Programmdatenordner. Jede Quelle wird erst beim
    /// ersten Zugriff geladen.
    /// </summary>
    public class DpniProductData
    {
        /// <summary>
        /// These Lazy fields use the default thread-safe mode, so each factory runs at most once
        /// and every later read returns the same instance.
        /// </summary>
        private readonly Lazy<IUnfilteredProductData> _productData;
        private readonly Lazy<IMaterialRepository> _materialRepository;
        private readonly Lazy<IManufacturerRepository> _manufacturerRepository;
        private readonly Lazy<ICurrencySymbolRepository> _currencySymbolRepository;
        private readonly Lazy<IComponentRepository> _bauteilRepository;

        public DpniProductData(string programDataPath, Derivat derivat, string configPath, Action signalProgressFunc)
        {
            ProductDataPath = programDataPath;
            ConfigurationPath = configPath;
            DefaultDerivat = derivat;
            // The assortment is taken once here, so the material and currency repositories both
            // use the same one.
            AssortmentId = new AssortmentId(derivat.Sortiment);

            // This inner Lazy is shared by the filtered material repository and the manufacturer
            // repository, so both use one MaterialRepository. Whichever property is read first
            // loads it and signals progress once.
            var materialRepository = new Lazy<MaterialRepository>(() =>
                Loaded(new MaterialRepository(Path.Combine(programDataPath, "Material"), string.Empty, AssortmentId), signalProgressFunc));
            _productData = new Lazy<IUnfilteredProductData>(() => Loaded(new UnfilteredProductData(programDataPath), signalProgressFunc));
            // This has no Loaded wrapper because the inner Lazy has already signalled progress.
            _materialRepository = new Lazy<IMaterialRepository>(() => new FilteredMaterialRepository(materialRepository.Value));
            _manufacturerRepository = new Lazy<IManufacturerRepository>(() => materialRepository.Value.ManufacturerRepository);
            // Currency symbols are built without a progress signal.
            _currencySymbolRepository = new Lazy<ICurrencySymbolRepository>(() => new CurrencySymbolRepository(AssortmentId, programDataPath));
            _bauteilRepository = new Lazy<IComponentRepository>(() => Loaded(LoadBauteilRepository(programDataPath, derivat), signalProgressFunc));
        }

        public DpniProductData(string programDataPath, Derivat derivat, IMaterialRepository filteredMaterialRepository,
            IManufacturerRepository manufacturerRepository, IUnfilteredProductData unfilteredProductData, string configPath,
            Action signalProgressFunc)
        {
            ProductDataPath = programDataPath;
            ConfigurationPath = configPath;
            DefaultDerivat = derivat;
            AssortmentId = new AssortmentId(derivat.Sortiment);

            // The given instances are returned as they are, and reading them sends no progress
            // signal.
            _productData = new Lazy<IUnfilteredProductData>(() => unfilteredProductData);
            _materialRepository = new Lazy<IMaterialRepository>(() => filteredMaterialRepository);
            _manufacturerRepository = new Lazy<IManufacturerRepository>(() => manufacturerRepository);
            _currencySymbolRepository = new Lazy<ICurrencySymbolRepository>(() => new CurrencySymbolRepository(AssortmentId, programDataPath));
            _bauteilRepository = new Lazy<IComponentRepository>(() => Loaded(LoadBauteilRepository(programDataPath, derivat), signalProgressFunc));
        }

        /// <summary>Der Programmdatenordner, unter dem alle Produktdaten liegen.</summary>
        public string ProductDataPath { get; }

        /// <summary>Der Konfigurationsordner (Zwischenspeicher der Produktdienste).</summary>
        public string ConfigurationPath { get; }

        /// <summary>Das Derivat der Installation.</summary>
        public Derivat DefaultDerivat { get; }

        /// <summary>Das Sortiment des Derivats.</summary>
        public AssortmentId AssortmentId { get; }

        /// <summary>
        /// Reading any of these properties may trigger loading from disk and a progress callback.
        /// </summary>
        public IUnfilteredProductData ProductData => _productData.Value;

        public IMaterialRepository MaterialRepository => _materialRepository.Value;

        public IManufacturerRepository ManufacturerRepository => _manufacturerRepository.Value;

        public ICurrencySymbolRepository CurrencySymbolRepository => _currencySymbolRepository.Value;

        public IComponentRepository BauteilRepository => _bauteilRepository.Value;

        /// <summary>
        /// The library the program loaded at start is shared; it is loaded from the program data folder only when no
        /// library was loaded yet.
        /// </summary>
        private static IComponentRepository LoadBauteilRepository(string programDataPath, Derivat derivat)
        {
            // The result is stored in the static DefaultInstance, so every later DpniProductData
            // reuses this library. Loaded still signals progress when an existing instance is
            // reused.
            return ComponentRepository.DefaultInstance ??
                   (ComponentRepository.DefaultInstance = ComponentRepository.GetForPathAndId(Path.Combine(programDataPath, "BauteilLibrary"), derivat.Id, null));
        }

        private static T Loaded<T>(T data, Action signalProgressFunc)
        {
            // The callback may be null, and then nothing is signalled.
            signalProgressFunc?.Invoke();
            return data;
        }
    }
}
