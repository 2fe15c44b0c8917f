/*
 * Base of the trade calculations. It holds the drawing network, the pipe network converted from
 * it, the captured section model and the design result, and moves the project through the states
 * Empty, NodeModelSet, Evaluated and Calculated. SetNetwork converts a network and sets
 * NodeModelSet, or Empty when there are no components. EvaluateAsync captures and CalculateAsync
 * designs, each on a worker thread through abstract methods the trades implement, and each drops
 * back a state on an exception or an Error-level message. Component data, material configuration,
 * options and results can be saved and loaded; component edits and resets lower the state so later
 * steps must run again. The interface result is cached until any input changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared.Persistence;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Message = Talrovel.Messages.Services.Message;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    ///     Basis der DPNI-Gewerke: hält das Netzwerk der Zeichnung, das daraus erfasste Teilstreckenmodell und das
    ///     Auslegungsergebnis, und führt sie durch die Projektzustände (Netzwerk gesetzt, erfasst, berechnet).
    ///     Die Gewerke liefern den Rechenkern, die Optionen und die Lizenzprüfung.
    /// </summary>
    public abstract partial class DpniCalculationBase : IDpni, IDisposable
    {
        /// <summary>
        /// Raw data per component handle. It is filled from the network in SetNetwork, changed by
        /// SetComponentData, and saved and loaded as base64 XML. A null value is never stored,
        /// because null removes the entry.
        /// </summary>
        private readonly Dictionary<string, byte[]> _componentData = new Dictionary<string, byte[]>();
        /// <summary>
        /// Reads and writes calculation results under the Persistence folder of the application
        /// directory.
        /// </summary>
        private readonly Persistor _persistor;
        /// <summary>
        /// Starts Empty and is changed only through the ProjectState setter, which raises
        /// ProjectStateChanged on real changes only.
        /// </summary>
        private ProjectState _projectState = ProjectState.Empty;
        private IUpwPipeworkConverter _upwPipeworkConverter;
        private MaterialConfiguration _materialConfiguration;
        /// <summary>
        /// Cached interface result; null means GetCalculationResult builds it again on its next
        /// call.
        /// </summary>
        private CalculationResult _calculationResult;

        protected DpniCalculationBase(Gewerk gewerk, IIronMapper mapper, DpniProductData dpniProductData, string programDataPath,
            string applicationDirectory, LicenseMode licenseMode)
        {
            Gewerk = gewerk;
            Mapper = mapper;
            DpniProductData = dpniProductData;
            ProgramDataPath = programDataPath;
            ApplicationDirectory = applicationDirectory;
            LicenseMode = licenseMode;
            // A null application directory gives the relative path "Persistence".
            _persistor = new Persistor(Path.Combine(applicationDirectory ?? string.Empty, "Persistence"));
            // The actions object receives this instance while the base constructor runs, which is
            // before any derived constructor body has executed.
            Actions = new DpniActions(this);
        }

        #region Events

        public event EventHandler NetworkModified;

        public event EventHandler<UpwDocument> NetworkChanged;

        public event EventHandler<FeatureAllowedEventArgs> FeatureAllowedRequest;

        public event EventHandler<string> ComponentChanged;

        public event EventHandler<ProjectStateChangedEventArgs> ProjectStateChanged;

        /// <summary>Tritt auf, wenn ein neues Teilstreckenmodell erfasst oder geladen wurde.</summary>
        public event EventHandler<TeilstreckenModell> TeilstreckenModellChanged;

        /// <summary>Ein neues (oder verworfenes) Auslegungsergebnis.</summary>
        public event EventHandler<IAuslegungsErgebnis> AuslegungsErgebnisChanged;

        /// <summary>Das Rohrnetz wurde aus dem Netzwerk erzeugt.</summary>
        public event EventHandler<IMutablePipeNetwork> PipeNetworkCreated;

        /// <summary>Tritt vor einer angeforderten Erfassung oder Berechnung auf.</summary>
        public event EventHandler StartingAsyncOperation;

        /// <summary>Tritt nach einer angeforderten Erfassung oder Berechnung auf.</summary>
        public event EventHandler FinishedAsyncOperation;

        /// <summary>Tritt auf, wenn das Gewerk noch keine Materialkonfiguration hat und eine gewählt werden muss.</summary>
        public event EventHandler<MaterialConfigurationEventArgs> MaterialConfigurationNeeded;

        /// <summary>Tritt auf, wenn das Dokument die Standard-Materialkonfigurationen der Gewerke setzen soll.</summary>
        public event EventHandler<MaterialConfigurationEventArgs> InitDefaultMaterialConfiguration;

        #endregion

        #region Properties

        public Gewerk Gewerk { get; }

        protected IIronMapper Mapper { get; }

        public DpniProductData DpniProductData { get; }

        public string ProgramDataPath { get; }

        public string ApplicationDirectory { get; }

        public LicenseMode LicenseMode { get; }

        /// <summary>Die Aktionen auf allen Teilstrecken des Projektes.</summary>
        public IDpniActions Actions { get; }

        protected MessageCollection MessageCollection { get; } = new MessageCollection();

        public IEnumerable<IMessage> Messages => MessageCollection;

        public ParameterList ParameterList { get; private set; }

        public UpwDocument Network { get; private set; }

        /// <summary>Das aus <see cref="Network"/> erzeugte Rohrnetz.</summary>
        public IMutablePipeNetwork PipeNetwork { get; private set; }

        public TeilstreckenModell TeilstreckenModell { get; private set; }

        /// <summary>
        /// Assigning the same reference is ignored, so AuslegungsErgebnisChanged fires only on real
        /// changes, including a change to null.
        /// </summary>
        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get => _auslegungsErgebnis;
            private set
            {
                if (_auslegungsErgebnis == value)
                {
                    return;
                }

                _auslegungsErgebnis = value;
                AuslegungsErgebnisChanged?.Invoke(this, value);
            }
        }

        private IAuslegungsErgebnis _auslegungsErgebnis;

        public abstract bool OptionsValid { get; }

        public abstract string GewerkPrefix { get; }

        public abstract string OldGewerkId { get; }

        /// <summary>
        /// Same-value assignments are ignored; real changes go through the virtual
        /// OnProjectStateChanged, so a trade can react before or instead of the event.
        /// </summary>
        public ProjectState ProjectState
        {
            get => _projectState;
            private set
            {
                if (_projectState == value)
                {
                    return;
                }

                var oldState = _projectState;
                _projectState = value;
                OnProjectStateChanged(oldState, value);
            }
        }

        /// <summary>Die für dieses Gewerk gefilterten Produktdaten; <see cref="CreateProductData"/> erzeugt sie beim ersten Zugriff.</summary>
        public IProductData ProductData
        {
            // Built lazily; SetMaterialConfiguration resets the backing field to null, so the next
            // access rebuilds the data for the new derivative.
            get
            {
                if (ProductDataBackingField == null)
                {
                    CreateProductData();
                }

                return ProductDataBackingField;
            }
        }

        protected IProductData ProductDataBackingField { get; set; }

        public IRohrfolgeProvider RohrfolgeProvider { get; protected set; }

        public IDpniProgressIndicator DpniProgressIndicator { get; set; } = new SilentProgressIndicator();

        public Func<IGefiltertesPickerDataRepository> GefiltertesPickerDataRepository { get; set; }

        public bool IsLoadingCalculationResult { get; private set; }

        public string DocumentFileName { get; private set; }

        /// <summary>
        /// Created on first use, normally by SetNetwork and otherwise by a trade's section handler.
        /// </summary>
        protected IUpwPipeworkConverter UpwPipeworkConverter => _upwPipeworkConverter ?? (_upwPipeworkConverter = CreatePipeWorkConverter());

        #endregion

        #region IDpni

        public async Task<bool> EvaluateAsync()
        {
            // Without a set network there is nothing to capture, so the method returns false and
            // leaves messages and state untouched.
            if (ProjectState < ProjectState.NodeModelSet)
            {
                return false;
            }

            // Old messages, the cached result and the previous design are dropped before capture,
            // so HasErrors below sees only this run's messages.
            MessageCollection.Clear();
            DiscardCalculationResult();
            AuslegungsErgebnis = null;

            TeilstreckenModell teilstreckenModell;
            try
            {
                // Copied to a local before Task.Run, so the worker uses the pipe network present
                // at the start even if SetNetwork replaces the property meanwhile.
                var pipeNetwork = PipeNetwork;
                teilstreckenModell = await Task.Run(() => CalculateTeilstreckenModell(pipeNetwork));
            }
            catch (Exception exception)
            {
                // Exceptions become an error message instead of propagating, and the state drops
                // to NodeModelSet.
                MessageCollection.Add(new Message(exception, "DPNI_EVALUATION", MessageLevel.Error));
                ProjectState = ProjectState.NodeModelSet;
                return false;
            }

            TeilstreckenModell = teilstreckenModell;
            // Raised before the error check, so listeners also see a model from a capture that
            // reported errors, or null.
            TeilstreckenModellChanged?.Invoke(this, teilstreckenModell);

            // For example, a capture that returns a model but adds one Error-level message leaves
            // the state at NodeModelSet and returns false.
            if (teilstreckenModell == null || HasErrors())
            {
                ProjectState = ProjectState.NodeModelSet;
                return false;
            }

            ProjectState = ProjectState.Evaluated;
            return true;
        }

        public async Task<bool> CalculateAsync()
        {
            // Captures first whenever the state is below Evaluated, and does not attempt the
            // design if that capture fails. Messages are not cleared here, so the capture's
            // messages stay alongside the design's.
            if (ProjectState < ProjectState.Evaluated && !await EvaluateAsync())
            {
                return false;
            }

            DiscardCalculationResult();

            // The license check receives the captured model; when it fails, the state stays at
            // Evaluated and the captured model is kept.
            if (!CheckLicense(TeilstreckenModell))
            {
                ProjectState = ProjectState.Evaluated;
                return false;
            }

            IAuslegungsErgebnis auslegungsErgebnis;
            try
            {
                // Copied to a local for the same reason as the pipe network in EvaluateAsync.
                var teilstreckenModell = TeilstreckenModell;
                auslegungsErgebnis = await Task.Run(() => CalculateAuslegungsErgebnis(teilstreckenModell));
            }
            catch (Exception exception)
            {
                MessageCollection.Add(new Message(exception, "DPNI_CALCULATION", MessageLevel.Error));
                ProjectState = ProjectState.Evaluated;
                return false;
            }

            // Stored before the error check, so a design that reported errors is still visible
            // while the state stays Evaluated.
            AuslegungsErgebnis = auslegungsErgebnis;

            if (auslegungsErgebnis == null || HasErrors())
            {
                ProjectState = ProjectState.Evaluated;
                return false;
            }

            ProjectState = ProjectState.Calculated;
            return true;
        }

        public void RequestProjectCalculation()
        {
            // Fire-and-forget: RunRequested wraps the operation in the Starting and Finished
            // events and discards its boolean result.
            RunRequested(CalculateAsync);
        }

        public void RequestProjectEvaluation()
        {
            RunRequested(EvaluateAsync);
        }

        public CalculationResult GetCalculationResult()
        {
            // Built by the trade on first request and cached until DiscardCalculationResult; a
            // null from the trade is not cached and is requested again on the next call.
            return _calculationResult ?? (_calculationResult = CreateCalculationResult());
        }

        public virtual Map GetHydraulicMap()
        {
            // Null while no design result exists.
            return AuslegungsErgebnis?.GetHydraulicMap(DpniProductData.MaterialRepository, TeilstreckenModell);
        }

        public void SetParameter(ParameterList parameterList)
        {
            ParameterList = parameterList;
            // Only raises NetworkModified; the project state and any results stay as they are.
            NetworkModified?.Invoke(this, EventArgs.Empty);
        }

        public byte[] GetComponentData(string handle)
        {
            // Unknown handles give null.
            return _componentData.TryGetValue(handle, out var data) ? data : null;
        }

        /// <summary>
        /// Ein geändertes Bauteil macht Erfassung und Berechnung ungültig: das Projekt fällt auf "Netzwerk gesetzt" zurück.
        /// </summary>
        public void SetNetwork(UpwDocument network, bool withoutSyncData = false)
        {
            // Everything derived from the previous network is dropped first, so a failed
            // conversion leaves no stale model or result behind.
            Network = network;
            TeilstreckenModell = null;
            AuslegungsErgebnis = null;
            DiscardCalculationResult();
            MessageCollection.Clear();

            // With withoutSyncData set, the stored component data is kept; otherwise it is
            // replaced by the data carried in the new network, and components without data are
            // left out.
            if (!withoutSyncData)
            {
                _componentData.Clear();
                foreach (var component in network.Components.Where(c => c.Data != null))
                {
                    // Indexer assignment, so for a duplicate id the last component's data wins.
                    _componentData[component.Id] = component.Data;
                }
            }

            try
            {
                PipeNetwork = UpwPipeworkConverter.Convert(network);
                PipeNetworkCreated?.Invoke(this, PipeNetwork);
                // For example, a network with zero components still converts but leaves the state
                // Empty, so a later EvaluateAsync does nothing.
                ProjectState = network.Components.Any() ? ProjectState.NodeModelSet : ProjectState.Empty;
            }
            catch (Exception exception)
            {
                PipeNetwork = null;
                MessageCollection.Add(new Message(exception, "DPNI_NETWORK", MessageLevel.Error));
                // A conversion error is kept as a message, and the project is left with no pipe
                // network.
                ProjectState = ProjectState.Empty;
            }

            // Raised on both the success and the failure path, after the state has been set.
            NetworkChanged?.Invoke(this, network);
        }

        public byte[] UpdateComponentData(string handle, byte[] data)
        {
            // Returns what is stored after the update, which is null when the input was null.
            SetComponentData(handle, data);
            return GetComponentData(handle);
        }

        public void SetComponentData(string handle, byte[] data)
        {
            if (data == null)
            {
                _componentData.Remove(handle);
            }
            else
            {
                _componentData[handle] = data;
            }

            // Any data change lowers a captured or calculated project to NodeModelSet, while the
            // model and result objects stay in their properties.
            if (ProjectState > ProjectState.NodeModelSet)
            {
                ProjectState = ProjectState.NodeModelSet;
            }

            ComponentChanged?.Invoke(this, handle);
        }

        /// <summary>Meldet in der Oberfläche geänderte Bauteile (ihre Handles) an die Zeichnung.</summary>
        public void InvokeComponentsChanged(IEnumerable<string> handles)
        {
            foreach (var handle in handles)
            {
                // Unlike SetComponentData, this leaves both the data and the state untouched and
                // only notifies.
                ComponentChanged?.Invoke(this, handle);
            }
        }

        public void SetProgressHandler(IDpniProgressIndicator progressIndicator)
        {
            DpniProgressIndicator = progressIndicator;
        }

        public Teilstrecke[] GetAlleTeilstrecken()
        {
            // Gives an empty array, never null, when there is no model.
            return TeilstreckenModell?.AlleTeilstrecken?.ToArray() ?? new Teilstrecke[0];
        }

        #endregion

        #region Material configuration, options and persistence

        public MaterialConfiguration GetMaterialConfiguration()
        {
            // The first non-null answer is cached; while handlers leave the configuration null,
            // every call raises the event again.
            if (_materialConfiguration == null)
            {
                var args = new MaterialConfigurationEventArgs();
                MaterialConfigurationNeeded?.Invoke(this, args);
                _materialConfiguration = args.MaterialConfiguration;
            }

            // The fallback is built anew on each call and is not cached.
            return _materialConfiguration ?? new MaterialConfiguration(DpniProductData.DefaultDerivat, null);
        }

        public MaterialConfiguration TryGetMaterialConfiguration() => _materialConfiguration;

        /// <summary>Lässt die Materialkonfiguration neu wählen; ein Abbruch behält die bisherige.</summary>
        public void ChangeMaterialConfiguration()
        {
            // The dialog is forced even when only one configuration exists, and the current
            // configuration is passed in as the starting value.
            var args = new MaterialConfigurationEventArgs { MaterialConfiguration = _materialConfiguration, ShowDialogEvenIfOnly1Configuration = true };
            try
            {
                MaterialConfigurationNeeded?.Invoke(this, args);
            }
            catch (OperationCanceledException)
            {
                // A handler cancels by throwing OperationCanceledException, and the current
                // configuration then stays.
                return;
            }

            // A handler that leaves the configuration null also keeps the old one.
            if (args.MaterialConfiguration != null)
            {
                SetMaterialConfiguration(args.MaterialConfiguration);
                // The options' product series that the new configuration does not offer are reported and dropped.
                ValidateProducts(true);
            }
        }

        public void SetMaterialConfiguration(MaterialConfiguration materialConfiguration)
        {
            _materialConfiguration = materialConfiguration;
            // Clears the filtered product data so the next ProductData access builds it for the
            // new derivative.
            ProductDataBackingField = null;
            NetworkModified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Setzt die Materialkonfiguration, die das Dokument vorgibt, solange das Gewerk keine eigene hat.</summary>
        public void SetDefaultMaterialConfiguration(MaterialConfiguration materialConfiguration)
        {
            // A document default never overrides a configuration the trade already has.
            if (_materialConfiguration == null)
            {
                _materialConfiguration = materialConfiguration;
            }
        }

        /// <summary>Fragt beim Dokument die Standard-Materialkonfigurationen an.</summary>
        protected void RequestDefaultMaterialConfiguration()
        {
            InitDefaultMaterialConfiguration?.Invoke(this, new MaterialConfigurationEventArgs());
        }

        public void SetDocumentFilename(string documentFileName)
        {
            DocumentFileName = documentFileName;
        }

        /// <summary>
        ///     Das Dokument hat alle Gewerke aus dem Archiv geladen: die festgelegten Produkte, die die Materialkonfiguration
        ///     nicht bietet, werden gemeldet.
        /// </summary>
        public virtual void OnLoaded(string archiveFilename)
        {
            ValidateProducts(false);
        }

        public void SaveOptions(string filename)
        {
            OnSaveOptions(filename);
        }

        /// <summary>
        ///     Speichert die Bauteildaten (die Eingaben der Berechnung je Bauteil-Handle) als XML.
        /// </summary>
        public void SaveCalculationInputs(string filename)
        {
            // Each entry becomes a Component element with the handle as its Id attribute and the
            // data as base64 text.
            new XElement("CalculationInputs",
                    _componentData.Select(entry => new XElement("Component", new XAttribute("Id", entry.Key), Convert.ToBase64String(entry.Value))))
                .Save(filename);
        }

        /// <summary>
        ///     Lädt die gespeicherten Bauteildaten; ohne Datei bleiben die Daten des Netzwerks.
        /// </summary>
        public void LoadCalculationInputs(string filename)
        {
            // A missing file keeps the current data; an existing file replaces all entries.
            if (!File.Exists(filename))
            {
                return;
            }

            _componentData.Clear();
            foreach (var component in XElement.Load(filename).Elements("Component"))
            {
                // For duplicate ids, the last element's data wins.
                _componentData[(string)component.Attribute("Id")] = Convert.FromBase64String(component.Value);
            }
        }

        /// <summary>
        ///     Speichert die eigene Materialkonfiguration des Gewerks; ohne eine gilt beim Laden die Vorgabe.
        /// </summary>
        public void SaveMaterialConfiguration(string filename)
        {
            // Without a configuration no file is written; a document default set through
            // SetDefaultMaterialConfiguration does count as a configuration here.
            if (_materialConfiguration != null)
            {
                MaterialConfigurationPersistence.SaveMaterialConfiguration(filename, _materialConfiguration);
            }
        }

        /// <summary>
        ///     Speichert Teilstreckenmodell, Auslegungsergebnis und Meldungen in einer Datei.
        /// </summary>
        public virtual void SaveCalculationResult(string resultFilename)
        {
            // Saves whatever is present, including null model or result objects before capture or
            // design.
            _persistor.SaveCalculationResult(TeilstreckenModell, AuslegungsErgebnis, Messages, resultFilename);
        }

        /// <summary>
        ///     Lädt ein gespeichertes Ergebnis; ein vollständiges Ergebnis versetzt das Projekt in den Zustand "berechnet".
        /// </summary>
        public void LoadCalculationResult(string resultFilename)
        {
            // The flag is true while the loaded objects are assigned and their events are raised,
            // and the finally block resets it even when loading throws.
            IsLoadingCalculationResult = true;
            try
            {
                var (teilstreckenModell, auslegungsErgebnis, messages) = PersistorLoadCalculationResult(resultFilename);
                TeilstreckenModell = teilstreckenModell;
                AuslegungsErgebnis = auslegungsErgebnis;
                MessageCollection.Clear();
                MessageCollection.AddRange(messages ?? Enumerable.Empty<IMessage>(), false);
                DiscardCalculationResult();

                if (teilstreckenModell != null)
                {
                    TeilstreckenModellChanged?.Invoke(this, teilstreckenModell);
                }

                // For example, a file with a model but no design result gives Evaluated, and a
                // file with neither leaves the state unchanged; the loaded messages are not
                // checked for errors here.
                ProjectState = auslegungsErgebnis != null ? ProjectState.Calculated
                    : teilstreckenModell != null ? ProjectState.Evaluated
                    : ProjectState;
            }
            finally
            {
                IsLoadingCalculationResult = false;
            }
        }

        /// <summary>Verwirft Erfassung und Berechnung, etwa nach geänderten Optionen.</summary>
        public void ResetEvaluation()
        {
            // The state is only lowered, never raised, so an Empty project stays Empty.
            TeilstreckenModell = null;
            AuslegungsErgebnis = null;
            DiscardCalculationResult();
            if (ProjectState > ProjectState.NodeModelSet)
            {
                ProjectState = ProjectState.NodeModelSet;
            }
        }

        /// <summary>Verwirft die Berechnung, die Erfassung bleibt.</summary>
        public void ResetCalculation()
        {
            // A project at NodeModelSet or lower keeps its state.
            AuslegungsErgebnis = null;
            DiscardCalculationResult();
            if (ProjectState > ProjectState.Evaluated)
            {
                ProjectState = ProjectState.Evaluated;
            }
        }

        public abstract IImmutableOptions GetCalculationOptions();

        public abstract RohrOptions CreateRohrOptions();

        public abstract IRohrfolgeProvider GetRohrfolgeProvider();

        public abstract void LoadOptions(string optionsFilename);

        public abstract void ValidateProducts(bool removeInvalidOptions);

        public virtual void Dispose()
        {
        }

        #endregion

        #region For the trades

        protected abstract TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork);

        protected abstract IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell);

        protected abstract CalculationResult CreateCalculationResult(string userData = null);

        protected abstract IUpwPipeworkConverter CreatePipeWorkConverter();

        /// <summary>Setzt <see cref="ProductDataBackingField"/>.</summary>
        protected abstract void CreateProductData();

        protected abstract void OnSaveOptions(string filename);

        /// <summary>
        ///     Prüft vor der Berechnung die Lizenz des Gewerks. Ohne Lizenz wird nicht berechnet.
        /// </summary>
        protected virtual bool CheckLicense(TeilstreckenModell teilstreckenModell)
        {
            // By default every mode except None is licensed.
            return LicenseMode != LicenseMode.None;
        }

        protected virtual void OnProjectStateChanged(ProjectState oldState, ProjectState newState)
        {
            ProjectStateChanged?.Invoke(this, new ProjectStateChangedEventArgs(oldState, newState));
        }

        protected virtual Tuple<TeilstreckenModell, IAuslegungsErgebnis, IEnumerable<IMessage>> PersistorLoadCalculationResult(string calculationResultFilename)
        {
            return _persistor.LoadCalculationResult(calculationResultFilename);
        }

        /// <summary>Verwirft das zwischengespeicherte Ergebnis für die Schnittstelle; es wird beim nächsten Abruf neu erzeugt.</summary>
        protected void DiscardCalculationResult()
        {
            _calculationResult = null;
        }

        /// <summary>Der Ordner für die Protokolle der Rechenkerne, falls es ihn gibt.</summary>
        protected string TryGetLoggingFolderPath()
        {
            // Null when the folder does not exist, so callers can skip logging.
            var path = Path.Combine(ApplicationDirectory ?? string.Empty, "Logging");
            return Directory.Exists(path) ? path : null;
        }

        /// <summary>Übernimmt die Meldungen eines Rechenkerns.</summary>
        protected void _rechenkern_PublishMessage(object sender, MessageEvent e)
        {
            // May run on the worker thread, since the kernel computes inside Task.Run.
            foreach (var message in e.Messages)
            {
                MessageCollection.Add(message);
            }
        }

        protected bool RequestFeature(DpniFeatures feature)
        {
            // IsAllowed is read after all handlers have run; with no handler attached, the args'
            // initial value is returned.
            var args = new FeatureAllowedEventArgs(feature);
            FeatureAllowedRequest?.Invoke(this, args);
            return args.IsAllowed;
        }

        #endregion

        private bool HasErrors()
        {
            // Error and any higher level count as errors.
            return Messages.Any(m => m.Level >= MessageLevel.Error);
        }

        private async void RunRequested(Func<Task<bool>> operation)
        {
            StartingAsyncOperation?.Invoke(this, EventArgs.Empty);
            try
            {
                await operation();
            }
            finally
            {
                // Raised even when the operation throws, so every Starting event is followed by a
                // Finished event.
                FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
