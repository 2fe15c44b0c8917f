/*
 * Implements the potable-water trade for the planning instance. It turns a pipe network into a
 * section model and then a design result through a calculation kernel that is created on first
 * use, checks the licence, and builds part lists, pipework converters and calculation results from
 * those. It owns two simulations, a circulation simulation and a tap-flushing simulation
 * (LorrivanSimulation). Both are rebuilt when the project state becomes Calculated, and both
 * report completion to one handler that raises a single AllContainersFinishedSimulation event.
 * Options live in TrinkwasserOptions, and setting them refreshes the active product sequences and
 * the flushing strategies. Saving or loading a calculation result also writes or reads
 * LorrivanSimulation.xml in the same folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Installation;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Properties;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Lorrivan;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.ResultConverter;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Kernel;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Persistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Simulation;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Services.NormVolumenströme;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Filter;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Persistence;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Dpni.Implementation.PotableWater
{
    /// <summary>
    ///     Element für die DynPlanerNeuInstanz Formulare mit der Gewerkespezifik "Trinkwassertechnik".
    ///     Berechnung der NDM der Trinkwasserinstallation.
    /// </summary>
    public class DpniPotableWater : DpniCalculationBaseWithOptions<TrinkwasserOptionen>, ISimulation,
        ISimulationPersistence
    {
        /// <summary>
        /// Saving and loading both derive this file's path from the directory of the calculation
        /// result file. For example, a result at Projekt/Ergebnis.xml puts the flushing results at
        /// Projekt/LorrivanSimulation.xml.
        /// </summary>
        public const string LorrivanSimulationResultFileName = "LorrivanSimulation.xml";

        /// <summary>
        /// Writes and reads the tap-flushing result container. It is built with the Persistence
        /// subfolder of the application directory, while the file paths handed to Save and Load
        /// come from the result file's folder.
        /// </summary>
        private readonly LorrivanSimulationResultPersistor _lorrivanPersistor;
        /// <summary>
        /// Stays null until Rechenkern is first read, so the kernel is never built in the
        /// constructor, before product data exist.
        /// </summary>
        private TrinkwasserRechenkern _rechenkern;

        /// <summary>
        ///     Erzeugt eine neue neue Instanz.
        /// </summary>
        /// <param name="dpniProductData">DPNI-Produktdaten.</param>
        /// <param name="programDataPath">Speicherort für die Anwenderdateien der Trinkwasserberechnung.</param>
        /// <param name="licenseMode">Art der Lizenz.</param>
        /// <param name="applicationDirectory">Anwendungsordner.</param>
        public DpniPotableWater(DpniProductData dpniProductData, string programDataPath, LicenseMode licenseMode,
            string applicationDirectory)
            : base(TrinkwasserGewerk.Gewerk, new TrinkwasserBauteilMapper(), dpniProductData, programDataPath,
                applicationDirectory, licenseMode)
        {
            // The standard flow rate file is taken from the user program data folder, not from the
            // application directory.
            var normVolumenStromPath = Path.Combine(ProgramDataPath, "NormVolumenströme.xml");

            NormVolumenstromRepository = new NormVolumenstromRepository(normVolumenStromPath);

            // The circulation simulation receives the unfiltered product data of the planning
            // instance, not the trade-filtered ProductData.
            Simulation = new CirculationSimulation.DpniSimulation(this, dpniProductData.ProductData);
            Simulation.SimulatedStateChanged += Simulation_SimulatedStateChanged;
            // Both simulations report completion to the same handler, which decides whether both
            // are done before the public event is raised.
            Simulation.AllContainersFinishedSimulation += Simulation_AllContainersFinishedSimulation;

            LorrivanSimulation = new EntnahmeSimulation.DpniLorrivanSimulation(this);
            LorrivanSimulation.AllContainersFinishedSimulation += Simulation_AllContainersFinishedSimulation;

            // Persistence folder for the tap-flushing results, below the application directory.
            _lorrivanPersistor = new LorrivanSimulationResultPersistor(Path.Combine(applicationDirectory, "Persistence"));
        }

        /// <summary>
        /// Runs when either simulation has finished all its containers, and is also called directly
        /// from OnProjectStateChanged when there is nothing to simulate. The public event is raised
        /// only when the tap-flushing simulation is no longer running and the circulation
        /// simulation reports IsSimulated. For example, if circulation finishes while flushing is
        /// still running, nothing is raised; when flushing then finishes, the event fires.
        /// </summary>
        private void Simulation_AllContainersFinishedSimulation(object sender, EventArgs e)
        {
            if (!LorrivanSimulation.LorrivanSimulationRunning && Simulation.IsSimulated)
            {
                OnAllContainersFinishedSimulation();
            }

            // Runs on every call, whether or not the completion event was raised above.
            DiscardCalculationResult();
        }

        /// <summary>
        /// Raises the public completion event with this instance as sender and empty event
        /// arguments.
        /// </summary>
        protected void OnAllContainersFinishedSimulation()
        {
            AllContainersFinishedSimulation?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler AllContainersFinishedSimulation;

        public event EventHandler<MessageBoxEvent> MessageBox;

        /// <summary>
        /// Tritt nach der Simulation auf
        /// </summary>
        public event EventHandler SimulatedStateChanged; 

        /// <summary>
        ///     Liefert die Messagecollection, die alle bisher aufgelaufenen Meldungen hält.
        /// </summary>
        public MessageCollection DpniMessageCollection => MessageCollection;

        /// <summary>
        ///     Liefert den Prefix für das Gewerk der hierarchischen Knoten.
        /// </summary>
        public override string GewerkPrefix => "Trinkwasser";

        /// <summary>
        /// Reflects only the circulation simulation; the tap-flushing simulation's state does not
        /// enter into this value.
        /// </summary>
        bool ISimulation.IsSimulated => Simulation.IsSimulated;

        /// <summary>
        ///     Liefert die Entnahme-Simulation.
        /// </summary>
        public EntnahmeSimulation.DpniLorrivanSimulation LorrivanSimulation { get; }

        /// <summary>
        ///     Liefert das Normenvolumenstrom-Repository.
        /// </summary>
        public INormVolumenstromRepository NormVolumenstromRepository { get; }

        /// <summary>
        ///     Liefert die Id des Gewerks.
        /// </summary>
        public override string OldGewerkId => TrinkwasserGewerk.Gewerk.OldId;

        /// <summary>
        ///     Liefert einen Wert, der signalisiert, dass die Trinkwasser-Optionen konfiguriert sind.
        /// </summary>
        public override bool OptionsValid => TrinkwasserOptions.OptionenSindKonfiguriert;

        /// <summary>
        ///     Liefert oder setzt einen <see cref="IProductData" />-Getter eines anderen Gewerks zum Erfassen von Bauteilen,
        ///     die Produkte dieses Gewerks benötigen.
        /// </summary>
        /// <remarks>
        ///     Zum Beipiel muss die Regenfallleitung auch TW_Material beziehen.
        /// </remarks>
        public Func<IProductData> ProductDataFromOtherTrade4PartListGetter { get; set; }

        /// <summary>
        ///     Liefert und erzeugt gegebenenfalls den Rechenkern für Trinkwasser.
        /// </summary>
        public TrinkwasserRechenkern Rechenkern =>
            _rechenkern ?? (_rechenkern = CreateRechenkernUndProductData());

        /// <summary>
        ///     Liefert die Zirkulationssimulation.
        /// </summary>
        public CirculationSimulation.DpniSimulation Simulation { get; }

        /// <summary>
        ///     Liefert oder setzt die die bestehenden Optionen für den Trinkwasserberechnungskern.
        /// </summary>
        public TrinkwasserOptionen TrinkwasserOptions { get; private set; } = TrinkwasserOptionenDefaults.Defaults;

        /// <summary>
        /// Pipe options are built anew on each call from the filtered product data and the current
        /// options, so an option change takes effect at the next calculation.
        /// </summary>
        public override RohrOptions CreateRohrOptions()
        {
            return RohrOptionsFactory.CreateRohrOptions<TrinkwasserRohrfolgeProvider>(ProductData, TrinkwasserOptions);
        }

        /// <summary>
        ///     Gibt die von diesem Objekt verwendeten, nicht verwalteten Ressourcen frei und gibt optional
        ///     auch die verwalteten Ressourcen frei.
        /// </summary>
        public override void Dispose()
        {
            // Disposes the tap-flushing simulation; the circulation simulation is not disposed
            // here.
            LorrivanSimulation.Dispose();
        }

        /// <summary>
        ///     Liefert die Optionen, die für die Berechnung genutzt werden. Bereichspezifische Dialoge können darauf
        ///     angewendet werden, z.B. um einen Berechnungscontext zu erstellen.
        /// </summary>
        /// <returns></returns>
        public override IImmutableOptions GetCalculationOptions()
        {
            return TrinkwasserOptions;
        }

        /// <summary>
        ///     Liefert die Standardwerte für die Trinkwasser-Optionen
        /// </summary>
        /// <remarks>
        ///     Bei einem Hersteller-Land Wechsel werden die PVC Werte von den bestehenden Optionen übernommen
        /// </remarks>
        /// <returns></returns>
        public override TrinkwasserOptionen GetDefaultOptionen()
        {
            // The options id of the current material configuration selects which manufacturer
            // defaults are loaded.
            string optionsId = GetMaterialConfiguration().OptionsId;

            // Einrohr options des bestehenden Materialderivats müssen erhalten bleiben
            var bestehendeOptionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptions);

            // Loads the manufacturer defaults for that id and for the current material derivative,
            // then converts them to the view-model form so they can be merged with the current
            // options.
            var herstellerOptionen = TrinkwasserOptionenToOptionenViewModelConverter.Convert(
                TrinkwasserOptionsLoader.GetDefaultOptions(optionsId, DpniProductData.ProductDataPath,
                    GetMaterialConfiguration().Derivat));

            // The merge is applied to a view model of the current options, so whatever
            // SetzeHerstellerOptionen keeps comes from the current state rather than from the
            // manufacturer file.
            bestehendeOptionen.SetzeHerstellerOptionen(herstellerOptionen, optionsId);

            // TrinkwasserOptions itself is not changed here; the converted result only takes
            // effect once a caller passes it to SetOptions.
            return TrinkwasserOptionenViewModelToOptionenConverter.Convert(bestehendeOptionen);
        }

        /// <summary>
        ///     Liefert die aktuellen Optionen für die Auswertung.
        /// </summary>
        /// <returns>Die Auswertungsoptionen speziell pro Gewerk.</returns>
        public TrinkwasserErfassungOptionen GetEvaluatingOptions()
        {
            // Built from four parts of the current options on every call, so capture always uses
            // the latest option values.
            return new TrinkwasserErfassungOptionen(
                TrinkwasserOptions.TrinkwasserMaterialOptionen.UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls,
                TrinkwasserOptions.SymbolToPrefixMappings,
                TrinkwasserOptions.IsSectionSplitSupported,
                TrinkwasserOptions.ProbenahmeValidierungsOptionen);
        }

        /// <summary>
        ///     Liefert die gespeicherten Optionen.
        /// </summary>
        public override TrinkwasserOptionen GetOptions()
        {
            return TrinkwasserOptions;
        }

        public override IRohrfolgeProvider GetRohrfolgeProvider()
        {
            // Like CreateRohrOptions, this returns a new provider on each call, built from the
            // current options.
            return RohrOptionsFactory.CreateRohrFolgeProvider<TrinkwasserRohrfolgeProvider>(ProductData,
                TrinkwasserOptions);
        }

        /// <summary>
        ///     Liefert alle Fließwege aller Registerkarten eines Entnahmeeinzelverbrauchers.
        /// </summary>
        /// <returns>Liste mit den Fließwegen per Teilstrecke.</returns>
        public IEnumerable<IPwcPwhEntnahmeFließweg> GetVerbraucherFließwege(IEinzelVerbraucher verbraucher)
        {
            // A null design result yields null through the null-conditional, and an empty array is
            // returned; the same happens when GetFließwege returns null. The hard cast expects a
            // potable-water design result.
            return ((ITrinkwasserAuslegungsErgebnis) AuslegungsErgebnis)?.GetFließwege(verbraucher) ??
                   Array.Empty<IPwcPwhEntnahmeFließweg>();
        }

        /// <summary>
        /// After loading a project, only a project in the Calculated state restarts the
        /// tap-flushing simulation; in any other state it stays idle.
        /// </summary>
        public void InitSimulationAfterLoad()
        {
            if (ProjectState == ProjectState.Calculated)
            {
                LorrivanSimulation.InvokeLorrivanSimulationStart();
            }
        }

        /// <summary>
        /// The ISimulation load, save and parameter members all forward to the circulation
        /// simulation. Tap-flushing data are persisted separately, through the calculation result
        /// files and SaveNetwork.
        /// </summary>
        void ISimulation.Load(string filename)
        {
            Simulation.Load(filename);
        }

        public override void LoadOptions(string optionsFilename)
        {
            // Declared nullable so that a missing file can be passed on as null.
            TrinkwasserOptionen? loadedOptions = null;

            if (File.Exists(optionsFilename))
            {
                loadedOptions = TrinkwasserXmlOptionsPersistor.Instance.Load(optionsFilename);
            }
            // The older .xml format is not read: 162's OldTrinkwasserOptionsLoader is of another version and out.

            // If the file does not exist, loadedOptions is still null. SetOptions then returns early
            // and the current options stay in place.
            SetOptions(loadedOptions);
        }

        void ISimulation.LoadParameter(string filename)
        {
            Simulation.LoadParameter(filename);
        }

        void ISimulation.Save(string filename)
        {
            Simulation.Save(filename);
        }

        /// <summary>
        ///     Speichert das Auslegungszeugnis in einer Datei.
        /// </summary>
        /// <param name="resultFilename">Dateipfad.</param>
        public override void SaveCalculationResult(string resultFilename)
        {
            // The base class writes the calculation result first. The tap-flushing results are
            // then saved next to it under the fixed file name.
            base.SaveCalculationResult(resultFilename);

            var lorrivanFileName = Path.Combine(Path.GetDirectoryName(resultFilename), LorrivanSimulationResultFileName);
            SaveLorrivanSimulationResult(lorrivanFileName);
        }

        /// <summary>
        /// Writes the tap-flushing network, not the circulation model.
        /// </summary>
        void ISimulationPersistence.SaveNetwork(string filename)
        {
            LorrivanSimulation.SaveNetwork(filename);
        }

        void ISimulation.SaveParameter(string filename)
        {
            Simulation.SaveParameter(filename);
        }

        void ISimulation.Simulate()
        {
            // Starts only the circulation simulations. The tap-flushing simulation is started
            // separately, for example through InvokeLorrivanSimulationStart after a load.
            Simulation.RunSimulations();
        }

        public override void SetOptions(TrinkwasserOptionen? options)
        {
            // For null, none of the steps below run, so the product sequences and flushing
            // strategies are not rebuilt either.
            if (options == null)
            {
                return;
            }

            // The new options are assigned before the refreshes. Lambdas such as the ones in
            // CreateProductData and CreatePartlistController read TrinkwasserOptions when they are
            // called, so they pick up the new value.
            TrinkwasserOptions = options;

            AktiveProduktfolgenRepository.Update();

            LorrivanSimulation.CreateStrategies();
        }

        public override void ValidateProducts(bool removeInvalidOptions)
        {
            // The validator uses the current pipe sequence provider and the current material
            // derivative, so it checks against the active configuration.
            var validator = new ProduktVerfügbarkeitValidierungsService(MessageCollection, ProductData, ComponentRepository.DefaultInstance,
                GetRohrfolgeProvider(), GetMaterialConfiguration().Derivat);

            // Sections are validated only when a section model with at least one section exists; a
            // null model or a null section list is treated like an empty one.
            if (TeilstreckenModell?.AlleTeilstrecken?.Any() == true)
            {
                validator.Validate(TeilstreckenModell.AlleTeilstrecken);
            }

            // Checks the symbol-to-product-sequence mappings of the options and returns the ones
            // found invalid. GetOptions() and TrinkwasserOptions refer to the same object here.
            SymbolToProduktfolgeMappingOptionen[] ungültigeMappings = validator.Validate(GetOptions(), TrinkwasserOptions.TeilstreckenTypSpezifischeOptionen,
                new AktiveRohrUndProduktfolgenRepository(TrinkwasserOptions.SymbolToProduktfolgeMappings));
            // Invalid mappings are removed only when the caller asks for it and at least one was
            // found; otherwise the options stay as they are.
            if (removeInvalidOptions && ungültigeMappings.Any())
            {
                var bestehendeOptionen = GetOptions();
                // Keeps every mapping not contained in the invalid set, using the mapping type's
                // equality. For example, three mappings with one invalid leave two. SetOptions
                // then refreshes the product sequences and the flushing strategies.
                var gültigeMappings = bestehendeOptionen.SymbolToProduktfolgeMappings
                    .Where(m => !ungültigeMappings.Contains(m));
                var optionenOhneUngültigeMappings = bestehendeOptionen.WithSymbolToProduktfolgeMappings(gültigeMappings);
                SetOptions(optionenOhneUngültigeMappings);
            }
        }

        /// <summary>
        /// Returns an empty model unless a design result with dimensioned pipes exists. It uses the
        /// same check as RefreshSimulationModel but does not hand the model to the simulation.
        /// </summary>
        internal dcs GetSimulationModel()
        {
            dcs model = dcs.Empty;

            if (AuslegungsErgebnis?.MitDimensioniertenRohren() == true)
            {
                // The PWH disinfection option decides whether disinfection is included in the
                // simulation model.
                model = GetSimulationModel((ITrinkwasserAuslegungsErgebnis) AuslegungsErgebnis,
                    TrinkwasserOptions.SimulationOptions.SimulatePwhDesinfection);
            }

            return model;
        }

        protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell)
        {
            // The logging folder is set again before every calculation, because the kernel
            // instance is reused across calculations.
            Rechenkern.LoggingFolderPath = TryGetLoggingFolderPath();

            return Rechenkern.BerechneAuslegungsErgebnis(teilstreckenModell, TrinkwasserOptions, CreateRohrOptions());
        }

        protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork)
        {
            // Reading Rechenkern here builds the kernel on first use, which throws
            // InvalidOperationException if product data are not initialised yet.
            return Rechenkern.BerechneTeilstreckenModell(pipeNetwork, GetEvaluatingOptions(), CreateRohrOptions());
        }

        protected override bool CheckLicense(TeilstreckenModell teilstreckenModell)
        {
            // Without a licence, an error message is added and the check fails.
            if (LicenseMode == LicenseMode.None)
            {
                MessageCollection.Add(new Message(Resources.CheckLicense_Keine_Lizenz_für_das_Modul_Trinkwasser_vorhanden, "TW_NO_LIC", MessageLevel.Error), true);
                return false;
            }
            
            // With a Light licence, at most 150 flow paths are allowed: 150 passes, while 151 adds
            // the error and fails.
            if (LicenseMode == LicenseMode.Light && TeilstreckenModell.GesamtFließwege.Count() > 150)
            {
                MessageCollection.Add(new Message(Resources.CheckLicense_Mit_einer_LT_Lizenz_können_nur_Projekte_mit_maximal_150_Fließwegen_erfasst_werden,
                    "TW_LT_LIC", MessageLevel.Error), true);
                return false;
            }

            return true;
        }

        protected override Talrovel.Api.Hydraulic.Common.CalculationResult? CreateCalculationResult(string userData = null)
        {
            // A full result is built only for a potable-water design result in state Calculated or
            // later. The circulation model is included only if the simulation core has simulated,
            // otherwise null; the flushing result comes from the flushing-strategy container.
            if (AuslegungsErgebnis is ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis && ProjectState >= ProjectState.Calculated)
            {
                return ResultConverter.CreatePotableWaterCalculationResult(trinkwasserAuslegungsErgebnis, ProductData,
                    DpniProductData.ProductData.TechnischeDatenRepository, DpniProductData.MaterialRepository, Messages, TrinkwasserOptions,
                    AktiveProduktfolgenRepository, NormVolumenstromRepository, Simulation.SimulationCore.IsSimulated ? Simulation.GetModel() : null,
                    TryGetSimulationResult(LorrivanSimulation), GefiltertesPickerDataRepository.Invoke(), userData);
            }

            // Without a design result, the messages of a failed capture or calculation are the result.
            if (Messages.Any() && ProjectState >= ProjectState.Evaluated)
            {
                // The state checks rely on the enum order of ProjectState, with Evaluated before
                // Calculated.
                return ResultConverter.Convert(Messages);
            }

            // Returns null when there is neither a design result nor any message.
            return null;
        }

        /// <summary>
        /// Picks the first container whose strategy is a SpültechnikStrategy. The result is null
        /// when no such container exists or when its result is still null.
        /// </summary>
        private static ISimulationResult? TryGetSimulationResult(EntnahmeSimulation.DpniLorrivanSimulation lorrivanSimulation)
        {
            return lorrivanSimulation.GetLorrivanContainers().Cast<EntnahmeSimulation.LorrivanStrategyNetworkContainer>()
                .FirstOrDefault(c => c.FlushingStrategy is SpültechnikStrategy)?.SimulationResult;
        }

        protected override PartlistController CreatePartlistController()
        {
            // The delegate is invoked at once, so it must be assigned before a part list
            // controller is created; invoking a null delegate throws NullReferenceException.
            IProductData productDataFromOtherTrade4PartListGetter = ProductDataFromOtherTrade4PartListGetter();
            // The sanitary-fixture setting is passed as a lambda, so it is read when the
            // completion step needs it, not now.
            var partslistCompletionDependencies = new PartslistCompletionDependencies(ProductData, productDataFromOtherTrade4PartListGetter,
                () => TrinkwasserOptions.TrinkwasserMaterialOptionen.MassenermittlungSanitäreEinrichtungsgegenstände);

            // The provider is captured once here, so the controller keeps using it even if the
            // options change later. The other lambdas read TrinkwasserOptions anew on each call.
            IRohrfolgeProvider rohrfolgeProvider = GetRohrfolgeProvider();

            return new PotableWaterPartlistController(this, () => rohrfolgeProvider, DpniProductData.ProductData,
                DpniProductData.MaterialRepository, new BauteilFactory(DpniProductData.BauteilRepository),
                () => new Hydraulic.Contracts.Optionen.Adapters.DefaultValueAdapter(TrinkwasserOptions.BauteilEigenschaftenOptionen),
                () => partslistCompletionDependencies, () => TrinkwasserOptions.BauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenenLängen);
        }

        protected override IUpwPipeworkConverter CreatePipeWorkConverter()
        {
            // 187's DataBlockTypeMapping is left out (component kinds of another version); it serves only the writing of
            // data blocks, the converter reads them.
            return new UpwPipeworkConverter<TeilstreckenMerkmale>(DpniProductData.BauteilRepository,
                new BauteilFactory(DpniProductData.BauteilRepository), Mapper, null,
                TrinkwasserGewerk.Gewerk, MessageCollection, DpniProductData.ProductDataPath);
        }

        protected override void CreateProductData()
        {
            // Filters the product data by trade id, by the material derivative and by the active
            // mappings. The derivative and the mapping repository are supplied as lambdas, so the
            // filter follows later option changes. The cast to Optionen gives access to
            // SymbolToProduktfolgeMappings.
            ProductDataBackingField = new FilteredProductData(DpniProductData.ProductData, () => GetMaterialConfiguration().Derivat, TrinkwasserGewerk.Gewerk.Id,
                () => new AktiveRohrUndProduktfolgenRepository(((Optionen) TrinkwasserOptions).SymbolToProduktfolgeMappings));
        }

        protected override void OnProjectStateChanged(ProjectState oldState, ProjectState newState)
        {
            // The base handling runs first, before any simulation is touched.
            base.OnProjectStateChanged(oldState, newState);

            // While a calculation result is being loaded, the simulations are neither cleared nor
            // rebuilt; the flushing results are restored through PersistorLoadCalculationResult
            // instead.
            if (IsLoadingCalculationResult == false)
            {
                // Leaving Calculated clears the circulation containers, so that results of an
                // outdated design are not kept.
                if (oldState == ProjectState.Calculated)
                {
                    Simulation.ClearContainers();
                }

                if (newState == ProjectState.Calculated)
                {
                    // Entering Calculated rebuilds both simulation models from the new design
                    // result.
                    RefreshSimulationModel();
                    RefreshLorrivanSimulationModel();

                    // If neither simulation has any work, the completion handler is called
                    // directly, so its event check and DiscardCalculationResult still run even
                    // though no container will report.
                    if (!Simulation.GetContainers().Any() && !LorrivanSimulation.LorrivanSimulationRunning)
                    {
                        Simulation_AllContainersFinishedSimulation(this, EventArgs.Empty);
                    }
                }
            }
        }

        protected override void OnSaveOptions(string filename)
        {
            // Saves the current options in XML form through the shared persistor instance.
            TrinkwasserXmlOptionsPersistor.Instance.Save(filename, TrinkwasserOptions);
        }

        protected override Tuple<TeilstreckenModell, IAuslegungsErgebnis, IEnumerable<IMessage>> PersistorLoadCalculationResult(string calculationResultFilename)
        {
            // The base result is loaded first; the tap-flushing results are then read from the
            // same folder.
            var result = base.PersistorLoadCalculationResult(calculationResultFilename);
            // The tap-flushing results are optional. If the file is absent,
            // LoadLorrivanSimulationResult does nothing and the loaded result is returned unchanged.
            var lorrivanFileName = Path.Combine(Path.GetDirectoryName(calculationResultFilename), LorrivanSimulationResultFileName);
            LoadLorrivanSimulationResult(lorrivanFileName);

            return result;
        }

        /// <summary>
        ///     Erzeugt den Rechenkern.
        /// </summary>
        private TrinkwasserRechenkern CreateRechenkernUndProductData()
        {
            // Guards the lazy creation: the kernel needs the filtered product data, which
            // CreateProductData must have produced.
            if (ProductData == null)
            {
                throw new InvalidOperationException("Rechenkern kann nicht erzeugt werden, da die Produktdaten noch " +
                                                    "nicht initialisiert wurden.");
            }

            // Assigns RohrfolgeProvider as a side effect when the kernel is created, from the
            // options current at that moment.
            RohrfolgeProvider = GetRohrfolgeProvider();

            // Product services get the unfiltered product data and paths, while the kernel itself
            // gets the filtered ProductData.
            var productServices =
                new ProductServices(DpniProductData.ProductData, DpniProductData.ProductDataPath,
                    DpniProductData.ConfigurationPath);
            var rechenkern = new TrinkwasserRechenkern(DpniProductData.BauteilRepository, ProductData, productServices, NormVolumenstromRepository);

            // Each section the kernel creates takes its attributes from the pipework converter.
            // Kernel messages and progress go to this instance's handlers, and kernel message
            // boxes are re-raised through the MessageBox event, keeping the kernel as sender.
            rechenkern.CreateTeilstrecke += Rechenkern_CreateTeilstrecke;
            rechenkern.PublishMessage += _rechenkern_PublishMessage;
            rechenkern.Progress += DpniProgressIndicator.ProgressEventHandler;
            rechenkern.MessageBox += (s, e) => { MessageBox?.Invoke(s, e); };

            return rechenkern;
        }

        private dcs GetSimulationModel(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, bool autoDisinfect)
        {
            var converter = new ErgebnisModelToSimulationModelConverter(DpniProductData.MaterialRepository);

            try
            {
                // Converts the design result using the dimensioning options and the disinfection
                // flag.
                return converter.GetSimulationModel(trinkwasserAuslegungsErgebnis, TrinkwasserOptions.TrinkwasserDimensionierungsOptionen, autoDisinfect);
            }
            catch
            {
                // Any exception during conversion gives an empty model, so a failed conversion
                // leaves the circulation simulation without a network instead of aborting the
                // state change.
                return dcs.Empty;
            }
        }

        private void LoadLorrivanSimulationResult(string lorrivanFileName)
        {
            // Nothing is changed when the file is absent, so any flushing results already present
            // stay.
            if (!File.Exists(lorrivanFileName))
            {
                return;
            }

            LorrivanSimulationResultContainer lorrivanLorrivanSimulationResultContainer = _lorrivanPersistor.Load(lorrivanFileName);
            LorrivanSimulation.SetLorrivanSimulationResult(lorrivanLorrivanSimulationResultContainer);
        }

        private void Rechenkern_CreateTeilstrecke(object sender, CreateTeilstreckeEvent e)
        {
            // Copies the attributes read by the pipework converter onto each section the kernel
            // creates.
            UpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(e.Teilstrecke);
        }

        private void RefreshLorrivanSimulationModel()
        {
            // Exports the tap-flushing networks from the design result. Unlike
            // RefreshSimulationModel, there is no check for dimensioned pipes here, and the hard
            // cast expects a potable-water design result.
            LorrivanSimulationConverter lorrivanSimulationConverter = new LorrivanSimulationConverter(
                (ITrinkwasserAuslegungsErgebnis) AuslegungsErgebnis, ProductData.TechnischeDatenRepository, DpniProductData.MaterialRepository,
                NormVolumenstromRepository, TrinkwasserOptions);

            LorrivanSimulation.SetNetworks(lorrivanSimulationConverter.Export());
        }

        private void RefreshSimulationModel()
        {
            // The model is always replaced, with an empty one when no dimensioned pipes exist, so
            // an earlier model does not survive a new calculation.
            dcs model = dcs.Empty;

            if (AuslegungsErgebnis?.MitDimensioniertenRohren() == true)
            {
                model = GetSimulationModel((ITrinkwasserAuslegungsErgebnis) AuslegungsErgebnis,
                    TrinkwasserOptions.SimulationOptions.SimulatePwhDesinfection);
            }

            Simulation.SetModel(model);
        }

        private void SaveLorrivanSimulationResult(string lorrivanFileName)
        {
            // OfType skips containers of other types. Each exception is reduced to a plain
            // Exception with its message, so its type and stack trace are not persisted.
            StrategyNetworkResultContainer[] lorrivanLorrivanContainers = LorrivanSimulation.GetLorrivanContainers().OfType<EntnahmeSimulation.LorrivanStrategyNetworkContainer>()
                .Select(c => new StrategyNetworkResultContainer(c.FlushingStrategy.Id, c.Network)
                {
                    Result = c.SimulationResult,
                    SimulationException =
                        c.SimulationException != null ? new Exception(c.SimulationException.Message) : null
                }).ToArray();

            LorrivanSimulationResultContainer lorrivanSimulationResultContainer = new LorrivanSimulationResultContainer {Results = lorrivanLorrivanContainers};
            // The container holding all saved results is written to the path derived from the
            // result file.
            _lorrivanPersistor.Save(lorrivanSimulationResultContainer, lorrivanFileName);
        }

        private void Simulation_SimulatedStateChanged(object sender, EventArgs e)
        {
            // Re-raises the circulation simulation's state change with this instance as sender and
            // the original arguments.
            SimulatedStateChanged?.Invoke(this, e);
        }
    }
}
