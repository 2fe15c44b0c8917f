/*
 * Specialises the shared calculation base for the heating trade. It holds the heating options and
 * the project's heating-surface catalogue, and lazily builds one heating kernel that first
 * captures the pipe network into a section model and then designs it. Options come from a file,
 * from a setter, or from the manufacturer defaults of the material configuration. Every accepted
 * change goes through SetOptions. Pipe options, the pipe-sequence provider, the product validator
 * and the filtered product data are built from the options current at the time of use, so they
 * follow later option changes. The kernel's section, message and progress events feed the pipework
 * converter, the shared message collection and the progress indicator.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Heating.HeatingSurfaces;
using Talrovel.Core.Dpni.Implementation.Properties;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Kernel;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Rohrfolgen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.ResultConverter;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Filter;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Dpni.Implementation.Heating
{
    /// <summary>
    ///     Element für die DynPlanerNeuInstanz Formulare mit der Gewerkespezifik "Heizung".
    ///     Erfassung und Auslegung der Heizungs- und Kältenetze mit dem Heizungsrechenkern.
    /// </summary>
    public class DpniHeating : DpniCalculationBaseWithOptions<HeizungsOptionen>
    {
        /// <summary>
        /// Created on the first access to Rechenkern and then kept for the life of the instance;
        /// its event handlers are attached once, in CreateRechenkern.
        /// </summary>
        private HeizungsRechenkern _rechenkern;

        /// <summary>
        ///     Erzeugt eine neue Instanz.
        /// </summary>
        /// <param name="dpniProductData">DPNI-Produktdaten.</param>
        /// <param name="programDataPath">Speicherort für die Anwenderdateien der Heizungsberechnung.</param>
        /// <param name="licenseMode">Art der Lizenz.</param>
        /// <param name="applicationDirectory">Anwendungsordner.</param>
        public DpniHeating(DpniProductData dpniProductData, string programDataPath, LicenseMode licenseMode,
            string applicationDirectory)
            : base(HeizungsGewerk.Gewerk, new HeizungBauteilMapper(), dpniProductData, programDataPath, applicationDirectory, licenseMode)
        {
        }

        /// <summary>
        ///     Liefert den Heizflächenkatalog des Projektes; er wird mit dem Archiv gespeichert und geladen.
        /// </summary>
        public DpniHeatingSurfaceData HeatingSurfaces { get; } = new DpniHeatingSurfaceData();

        /// <summary>
        ///     Liefert den Prefix für das Gewerk der hierarchischen Knoten.
        /// </summary>
        public override string GewerkPrefix => "Heizung";

        /// <summary>
        ///     Liefert die Id des Gewerks.
        /// </summary>
        public override string OldGewerkId => HeizungsGewerk.Gewerk.OldId;

        /// <summary>
        ///     Liefert einen Wert, der signalisiert, dass die Heizungs-Optionen konfiguriert sind.
        /// </summary>
        public override bool OptionsValid => HeizungsOptionen.OptionenSindKonfiguriert;

        /// <summary>
        ///     Liefert die bestehenden Optionen für den Heizungsrechenkern.
        /// </summary>
        public HeizungsOptionen HeizungsOptionen { get; private set; } = HeizungsOptionenDefaults.Defaults;

        /// <summary>
        ///     Liefert und erzeugt gegebenenfalls den Rechenkern für Heizung.
        /// </summary>
        public HeizungsRechenkern Rechenkern => _rechenkern ?? (_rechenkern = CreateRechenkern());

        /// <summary>
        /// Built anew on every call from the current product data and options, so capture and
        /// design each use the options valid at the moment they run.
        /// </summary>
        public override RohrOptions CreateRohrOptions()
        {
            return RohrOptionsFactory.CreateRohrOptions<HeizungsRohrfolgeProvider>(ProductData, HeizungsOptionen);
        }

        /// <summary>
        /// Returns a fresh provider on each call; CreateRechenkern stores one of them in
        /// RohrfolgeProvider, while ValidateProducts builds its own.
        /// </summary>
        public override IRohrfolgeProvider GetRohrfolgeProvider()
        {
            return RohrOptionsFactory.CreateRohrFolgeProvider<HeizungsRohrfolgeProvider>(ProductData, HeizungsOptionen);
        }

        /// <summary>
        /// The base sees the options as IImmutableOptions and the generic options API sees them as
        /// HeizungsOptionen; both methods hand out the same current instance.
        /// </summary>
        public override IImmutableOptions GetCalculationOptions()
        {
            return HeizungsOptionen;
        }

        public override HeizungsOptionen GetOptions()
        {
            return HeizungsOptionen;
        }

        /// <summary>
        ///     Liefert die Heizungs-Optionen des Herstellers der Materialkonfiguration (<see cref="HeizungsOptionsLoader"/>).
        /// </summary>
        public override HeizungsOptionen GetDefaultOptionen()
        {
            // GetMaterialConfiguration is called twice here. When no configuration is set, it may
            // raise MaterialConfigurationNeeded, and it otherwise falls back to a configuration
            // built from the default derivative.
            return HeizungsOptionsLoader.GetDefaultOptions(GetMaterialConfiguration().OptionsId, DpniProductData.ProductDataPath,
                GetMaterialConfiguration().Derivat);
        }

        public override void SetOptions(HeizungsOptionen options)
        {
            // A null argument leaves the current options in place rather than clearing them.
            if (options == null)
            {
                return;
            }

            HeizungsOptionen = options;
            // Runs only after the new options are stored, so the update sees the new options.
            AktiveProduktfolgenRepository.Update();
        }

        public override void LoadOptions(string optionsFilename)
        {
            // Without the file the current options stay (SetOptions ignores null).
            SetOptions(File.Exists(optionsFilename) ? HeizungXmlOptionsPersistor.Instance.Load(optionsFilename) : null);
        }

        protected override void OnSaveOptions(string filename)
        {
            // Writes the current options to the given file with the same persistor that
            // LoadOptions reads from.
            HeizungXmlOptionsPersistor.Instance.Save(filename, HeizungsOptionen);
        }

        public override void ValidateProducts(bool removeInvalidOptions)
        {
            // The validator adds its reports to the shared message collection and checks products
            // against the derivative of the current material configuration.
            var validator = new ProduktVerfügbarkeitValidierungsService(MessageCollection, ProductData, ComponentRepository.DefaultInstance,
                GetRohrfolgeProvider(), GetMaterialConfiguration().Derivat);

            // Sections are checked only when a captured model with at least one section exists;
            // the null-conditional chain gives null, not true, when the model or its list is
            // missing.
            if (TeilstreckenModell?.AlleTeilstrecken?.Any() == true)
            {
                validator.Validate(TeilstreckenModell.AlleTeilstrecken);
            }

            // Checks the options themselves: the section-type-specific dimensioning options and
            // the symbol-to-series mappings. It returns the mappings it found invalid.
            var ungültigeMappings = validator.Validate(HeizungsOptionen,
                HeizungsOptionen.HeizungsBerechnungsOptionen.DimensioningOptions.TeilstreckenTypSpezifischeOptionen,
                new AktiveRohrUndProduktfolgenRepository(HeizungsOptionen.SymbolToProduktfolgeMappings));
            // Options are replaced only when removal is requested (ChangeMaterialConfiguration
            // passes true, OnLoaded passes false) and something is invalid. For example, three
            // mappings with one invalid give new options with the other two, stored through
            // SetOptions.
            if (removeInvalidOptions && ungültigeMappings.Any())
            {
                SetOptions(HeizungsOptionen.WithSymbolToProduktfolgeMappings(
                    HeizungsOptionen.SymbolToProduktfolgeMappings.Where(m => !ungültigeMappings.Contains(m))));
            }
        }

        protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork)
        {
            // Several heat generators in one distribution system need the feature; the kernel reports each such
            // system otherwise.
            Rechenkern.AllowMultipleThermalGenerators = RequestFeature(DpniFeatures.MultiThermalGenerators);
            // Runs on a worker thread, because EvaluateAsync calls it inside Task.Run, so the lazy
            // Rechenkern getter may create the kernel on that thread on the first capture.
            return Rechenkern.BerechneTeilstreckenModell(pipeNetwork, HeizungsOptionen.HeizungsErfassungsOptionen, CreateRohrOptions());
        }

        protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell)
        {
            // Design uses the calculation options, whereas capture uses the capture options; both
            // receive freshly built pipe options.
            return Rechenkern.BerechneAuslegungsErgebnis(teilstreckenModell, HeizungsOptionen.HeizungsBerechnungsOptionen, CreateRohrOptions());
        }

        protected override bool CheckLicense(TeilstreckenModell teilstreckenModell)
        {
            // Only LicenseMode.None blocks the design. The error message goes into the collection,
            // and the base then sets the state back to Evaluated.
            if (LicenseMode == LicenseMode.None)
            {
                MessageCollection.Add(new Message(Resources.DpniHeating_Keine_Lizenz_für_das_Modul_Heizung_vorhanden, "HZ_NO_LIC", MessageLevel.Error), true);
                return false;
            }

            return true;
        }

        protected override Talrovel.Api.Hydraulic.Common.CalculationResult CreateCalculationResult(string userData = null)
        {
            // A converted result needs both a heating design result and a state of at least
            // Calculated; the pattern match also rejects a null result.
            if (AuslegungsErgebnis is IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis && ProjectState >= ProjectState.Calculated)
            {
                // GefiltertesPickerDataRepository is a factory delegate that is invoked here
                // without a null check, so it has to be assigned before a calculated result is
                // requested.
                return ResultConverter.CreateHeatingCalculationResult(heizungsAuslegungsErgebnis, ProductData,
                    DpniProductData.ProductData.TechnischeDatenRepository, DpniProductData.MaterialRepository, Messages,
                    AktiveProduktfolgenRepository, HeizungsOptionen.HeizungsBerechnungsOptionen, GefiltertesPickerDataRepository.Invoke(), userData);
            }

            // Without a design result, the messages of a failed capture or calculation are the result.
            return Messages.Any() ? ResultConverter.Convert(Messages) : null;
        }

        protected override IUpwPipeworkConverter CreatePipeWorkConverter()
        {
            // 187's DataBlockTypeMapping is left out (component kinds of another version); it serves only the writing of
            // data blocks, the converter reads them.
            return new UpwPipeworkConverter<TeilstreckenMerkmale>(DpniProductData.BauteilRepository,
                new BauteilFactory(DpniProductData.BauteilRepository), Mapper, null,
                HeizungsGewerk.Gewerk, MessageCollection, DpniProductData.ProductDataPath);
        }

        protected override void CreateProductData()
        {
            // The derivative and the active-series repository are passed as delegates, so the
            // filter reads the material configuration and the mappings when it uses them.
            // SetMaterialConfiguration clears the backing field, so this method runs again on the
            // next ProductData access.
            ProductDataBackingField = new FilteredProductData(DpniProductData.ProductData, () => GetMaterialConfiguration().Derivat, HeizungsGewerk.Gewerk.Id,
                () => new AktiveRohrUndProduktfolgenRepository(HeizungsOptionen.SymbolToProduktfolgeMappings));
        }

        /// <summary>
        ///     Erzeugt den Rechenkern.
        /// </summary>
        private HeizungsRechenkern CreateRechenkern()
        {
            // Building the kernel also stores a provider in the base's RohrfolgeProvider as a side
            // effect.
            RohrfolgeProvider = GetRohrfolgeProvider();

            var productServices = new ProductServices(DpniProductData.ProductData, DpniProductData.ProductDataPath,
                DpniProductData.ConfigurationPath);
            var rechenkern = new HeizungsRechenkern(DpniProductData.BauteilRepository, ProductData, productServices);

            // Section events let the pipework converter take over section attributes, and kernel
            // messages go into the shared collection. Progress is bound to the indicator present
            // when the kernel is created, so a later SetProgressHandler does not reach this
            // kernel.
            rechenkern.CreateTeilstrecke += Rechenkern_CreateTeilstrecke;
            rechenkern.PublishMessage += _rechenkern_PublishMessage;
            rechenkern.Progress += DpniProgressIndicator.ProgressEventHandler;

            return rechenkern;
        }

        private void Rechenkern_CreateTeilstrecke(object sender, CreateTeilstreckeEvent e)
        {
            // Accessing UpwPipeworkConverter creates the converter lazily if SetNetwork has not
            // already done so.
            UpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(e.Teilstrecke);
        }
    }
}
