/*
 * Runs the heating pipe-network calculation. The constructor builds a private Unity container and
 * registers the supplied repository, product data and product services. It also registers its own
 * progress manager, event aggregator and message collection, and the heating-specific services and
 * rules. Only after all of that does it resolve the generic design service. The two public
 * calculation methods forward to that service. Messages collected during a call are published and
 * then cleared once the call finishes. Progress reports and partial-section creation events from
 * the container's services are raised again as this kernel's own events.
 */
using System;
using System.Linq;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.NetzwerkValidierung;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Heizung.Kernel
{
    public class HeizungsRechenkern : IAuslegungsService<HeizungsErfassungsOptionen, HeizungsBerechnungsOptionen>
    {
        /// <summary>
        /// These four objects are created per kernel and registered as instances, so every service
        /// resolved from this container reports into the same aggregator, progress manager and
        /// message collection.
        /// </summary>
        private readonly TalrovelEventAggregator _eventAggregator = new TalrovelEventAggregator();
        private readonly ProgressManager _progressManager = new ProgressManager();
        private readonly IUnityContainer _unityContainer = new UnityContainer();
        private readonly IMessageCollection _messageCollection = new MessageCollection();
        /// <summary>
        /// Resolved once, as the last step of the constructor, so it sees every registration made
        /// before it.
        /// </summary>
        private readonly IAuslegungsService<HeizungsErfassungsOptionen, HeizungsBerechnungsOptionen> _auslegungsService;

        /// <summary>
        /// When false, a model in which any thermal distribution system has more than one thermal
        /// generator is rejected in BerechneTeilstreckenModell.
        /// </summary>
        public bool AllowMultipleThermalGenerators { get; set; }

        /// <summary>
        /// The order matters here: the registrations and event subscriptions come first, and the
        /// Resolve call must stay last, because the design service and its dependencies are built
        /// from whatever the container holds at that moment.
        /// </summary>
        public HeizungsRechenkern(IComponentRepository bauteilRepository, IProductData productData, IProductServices productServices)
        {
            _unityContainer.RegisterInstance(bauteilRepository);
            _unityContainer.RegisterInstance(productData);
            _unityContainer.RegisterInstance(productServices);
            _unityContainer.RegisterInstance(_progressManager);
            _unityContainer.RegisterInstance(_eventAggregator);
            _unityContainer.RegisterInstance(_messageCollection);
            _unityContainer.RegisterType<ISuccessMessageFactory, SuccessMessageFactory>();
            _unityContainer.RegisterInstance<IMessageGroupProvider>(new MessageGroupProvider());
            // Registered under the generic factory interface, so shared services that build
            // partial sections get heating sections.
            _unityContainer.RegisterInstance<ITeilstreckenFactory<HeizungsTeilstrecke>>(CreateTeilstreckenFactory());


            RegisterServices();
            // Both handlers re-raise the internal notifications on this kernel's public events.
            _progressManager.Progress += _progressManager_Progress;
            _eventAggregator.Subscribe<CreateTeilstreckeEvent>(OnCreateTeilstrecke);
            _auslegungsService = _unityContainer.Resolve<IAuslegungsService<HeizungsErfassungsOptionen, HeizungsBerechnungsOptionen>>();
        }

        /// <summary>
        /// Fabrikmethode zum Erstellen eines Factory zum Erstellen von HeizungsTeilstrecken.
        /// </summary>
        /// <returns>Ein Factory zum Erstellen von HeizungsTeilstrecken.</returns>
        private static TeilstreckenFactory<HeizungsTeilstrecke> CreateTeilstreckenFactory()
        {
            // The delegate passes its seven arguments unchanged, in the same order, to the
            // HeizungsTeilstrecke constructor.
            return new TeilstreckenFactory<HeizungsTeilstrecke>(
                (einbauteil, medium, anschluss1, anschluss2, anschluss3, anschluss4, s) => new HeizungsTeilstrecke(
                    einbauteil,
                    medium,
                    anschluss1,
                    anschluss2,
                    anschluss3,
                    anschluss4,
                    s));
        }



        /// <summary>
        /// Fills the container with the heating trade's services, rules and validators; it runs
        /// from the constructor before the design service is resolved.
        /// </summary>
        private void RegisterServices()
        {
            _unityContainer.RegisterType<ITeilstreckenVerkettungsValidierer, HeizungsTeilstreckenVerkettungsValidierer>();
            _unityContainer.RegisterInstance<IGewerk>(HeizungsGewerk.Gewerk);
            _unityContainer.RegisterType<ITstückErfassungsRegel, HeizungsTstückErfassungsRegel>();

            // The heating-specific mappings above are registered before this shared bootstrapper
            // call; if the bootstrapper maps the same interface without a name, Unity's last
            // default registration wins and replaces them.
            HydraulicCoreBootStrapperService.RegisterGewerkServices<HeizungsErfassungsOptionen, HeizungsBerechnungsOptionen>(_unityContainer);

            //Rohrfilter
            _unityContainer.RegisterTypesAssignableFrom<TeilstreckenRohrFilter>(typeof(TeilstreckenRohrFilter).Assembly);
            // Each filter call passes the assembly containing the named type, so pipe filters from
            // both the shared and the heating assemblies are registered.
            _unityContainer.RegisterTypesAssignableFrom<IHeizungsTeilstreckenRohrFilter>(typeof(IHeizungsTeilstreckenRohrFilter).Assembly);


            // One parameter object holds the heating flow and return connection filters and
            // navigators together with the cooling ones; this same instance is registered and also
            // passed to the connected-components service below, so both navigate with identical
            // settings.
            HeizungsNetzwerkNavigationsParameter navigationsParameter = new HeizungsNetzwerkNavigationsParameter(
                new HeizungsVorlaufAnschlussErmittlungsFilter(), new HeizungsRücklaufAnschlussErmittlungsFilter(),
                new HeizungsVorlaufNavigator(), new HeizungsRücklaufNavigator(),
                new KälteVorlaufAnschlussErmittlungsFilter(), new KälteRücklaufAnschlussErmittlungsFilter(),
                new KälteVorlaufNavigator(), new KälteRücklaufNavigator());
            _unityContainer.RegisterInstance<INetzwerkNavigationsParameter>(navigationsParameter);

            _unityContainer.RegisterType<ITeilstreckenModellErmittlungsService<HeizungsErfassungsOptionen>, HeizungsModellErmittlungsService>();
            _unityContainer
                .RegisterType<ITeilstreckenModellValidierungsService<HeizungsErfassungsOptionen>,
                    HeizungsTeilstreckenModellValidierungsService>();
            _unityContainer.RegisterType<IAuslegungsErgebnisValidierungsService<HeizungsBerechnungsOptionen>, HeizungsAuslegungsErgebnisValidierungsService>();
            _unityContainer.RegisterType<IDimensionierungsVorbereitungsService<HeizungsBerechnungsOptionen>, HeizungsDimensionierungsVorbereitungsService>();
            _unityContainer.RegisterType<IDimensionierungsIterationsService<HeizungsBerechnungsOptionen>, HeizungsDimensionierungsService>();
            _unityContainer.RegisterType<IDimensionierungsNachbereitungsService<HeizungsBerechnungsOptionen>, HeizungsDimensionierungsNachbereitungsService>();
            _unityContainer.RegisterType<IDämmungsBerechnungsService, DämmungsBerechnungsService>();
            _unityContainer.RegisterInstance<IAngeschlosseneBauteileErmittlungsService>(new AngeschlosseneBauteileErmittlungsService(navigationsParameter, new NetworkVisitorMitCallback()));
            // ContainerControlledLifetimeManager makes this a single instance per container; its
            // constructor receives the resolved IProductData and the fixed string shown.
            _unityContainer.RegisterType<IExtensionArmaturAdapterErmittlungsService, ExtensionArmaturAdapterErmittlungsService>(new ContainerControlledLifetimeManager(), new InjectionConstructor(new ResolvedParameter<IProductData>(), "HZ-ANSCHLUSSVERSCHRAUBUNGEN"));

            _unityContainer.RegisterType<IHeizungVerfügbareTeilstreckenRohreErmittlungsRegel, VerfügbareHeizungsTeilstreckenRohreErmittlungsRegel>();
            _unityContainer.RegisterType<IProduktErmittlungsRegel, ProduktErmittlungsRegel>();
            _unityContainer.RegisterType<IVerzweigungsBauteilAuslegungsRegel, VerzweigungsBauteilAuslegungsRegel>();
            _unityContainer.RegisterType<INennweitenAbhängigeBauteileAuslegungsRegel, HeizungNennweitenAbhängigeBauteileAuslegungsRegel>();
            // Also a single instance per container, built with three resolved dependencies
            // (including the shared message collection) and the three literal flags.
            _unityContainer.RegisterType<IBauteilAdapterErmittlungsRegel, BauteilAdapterErmittlungsRegel>(new ContainerControlledLifetimeManager(), new InjectionConstructor(new ResolvedParameter<IProductServices>(), new ResolvedParameter<IExtensionArmaturAdapterErmittlungsService>(), new ResolvedParameter<IMessageCollection>(), true, true, true));

            //Laden Validierungsregeln für Zirkulationsanlagen
            _unityContainer.RegisterTypesAssignableFrom<IZirkulationsAnlagenValidierungsRegel>(typeof(IZirkulationsAnlagenValidierungsRegel).Assembly);

            //Laden Allgemeine Validierungsregeln
            _unityContainer.RegisterTypesAssignableFrom<IAlleGewerkeErgebnisValidierungsRegel>(typeof(IAlleGewerkeErgebnisValidierungsRegel).Assembly);

            //Laden Netzwerkvalidierungsregeln
            _unityContainer.RegisterTypesAssignableFrom<INetworkValidationRule>(typeof(HeizungsKreuzungspunktValidierungsRegel).Assembly);
            //Laden Ergebnisvalidierungsregeln
            _unityContainer.RegisterTypesAssignableFrom<IHeizungsResultValidationRule>(typeof(IHeizungsResultValidationRule).Assembly);
            //Validierung FOP und LW - Einbaustellen
            _unityContainer.RegisterTypesAssignableFrom<INetworkValidationRule>(typeof(HzOpenConnectionsValidationRule).Assembly);
        }



        #region Öffentliche Methoden

        /// <summary>
        /// Delegates to the design service and casts the result to HeizungsTeilstreckenModell; a
        /// null result passes the cast and skips the generator check, while a model of another type
        /// makes the cast throw.
        /// </summary>
        public TeilstreckenModell BerechneTeilstreckenModell(IMutablePipeNetwork network, HeizungsErfassungsOptionen capturingOptions, RohrOptions rohrOptions)
        {
            try
            {
                var teilstreckenModell = (HeizungsTeilstreckenModell)_auslegungsService.BerechneTeilstreckenModell(network, capturingOptions, rohrOptions);
                // Example: with two distribution systems holding one and two generators, only the
                // second adds an error, and the caller receives a new, empty model instead of the
                // computed one.
                if (!AllowMultipleThermalGenerators &&
                    teilstreckenModell != null)
                {
                    var messageWritten = false;
                    // The loop does not stop at the first offender, so every distribution system
                    // with several generators gets its own error message.
                    foreach (var thermVerteilSystem in teilstreckenModell.ThermischeVerteilsysteme)
                    {
                        var thermalGenerators = thermVerteilSystem.ThermischeErzeuger.ToArray();
                        if (thermalGenerators.Length > 1)
                        {
                            messageWritten = true;
                            // The error lists the offending generators through the exception and
                            // is added at error level.
                            _messageCollection.Add(MessageFactory.CreateMessage(new InvalidBauteilException(
                                thermalGenerators,
                                DitaTextFactory.HZ_LizenzFür_MultiKessel_fehlt(), null), MessageLevel.Error), true);

                        }
                    }
                    if (messageWritten)
                        return new HeizungsTeilstreckenModell();
                }

                return teilstreckenModell;
            }
            finally
            {
                // Runs on success, on the early return and on exceptions alike, so messages from a
                // failed or rejected calculation still reach subscribers.
                PublishAllMessages();
            }
        }

        public IAuslegungsErgebnis BerechneAuslegungsErgebnis(TeilstreckenModell teilstreckenModell, HeizungsBerechnungsOptionen options, RohrOptions rohrOptions)
        {
            try
            {
                // Passes through unchanged; no licence or generator check is applied at this
                // stage.
                return _auslegungsService.BerechneAuslegungsErgebnis(teilstreckenModell, options, rohrOptions);
            }
            finally
            {
                // As in BerechneTeilstreckenModell, messages are published even if the design step
                // throws.
                PublishAllMessages();
            }
        }

        #endregion

        #region progress

        private void _progressManager_Progress(object sender, ProgressEvent e)
        {
            // The sender is replaced by this kernel; with no subscribers the report is dropped.
            Progress?.Invoke(this, e);
        }

        public event EventHandler<ProgressEvent> Progress;

        #endregion

        #region message
        /// <summary>
        /// Publishing aller bereits im Rechenkern gesammelten Messages
        /// </summary>
        protected void PublishAllMessages()
        {
            // Publishes everything gathered since the last call, then empties the collection so
            // the next calculation starts without old messages; with no subscriber the messages
            // are simply discarded.
            PublishMessage?.Invoke(this, new MessageEvent(_messageCollection));
            _messageCollection.Clear();
        }

        /// <summary>
        /// To publish a Message to listers.
        /// </summary>
        public event EventHandler<MessageEvent> PublishMessage;

        #endregion

        #region TeilstreckeEvent

        /// <summary>
        /// Methode zum events der HydraulikTeilstreckeModell für den kompletten Hydraulik Kernel
        /// </summary>
        protected void OnCreateTeilstrecke(CreateTeilstreckeEvent createTeilstreckeEvent)
        {
            // Raised for each CreateTeilstreckeEvent published on the kernel's event aggregator,
            // with this kernel as sender.
            CreateTeilstrecke?.Invoke(this, createTeilstreckeEvent);
        }

        public event EventHandler<CreateTeilstreckeEvent> CreateTeilstrecke;

        #endregion
    }
}
