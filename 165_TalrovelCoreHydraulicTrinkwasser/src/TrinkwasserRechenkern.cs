/*
 * Wraps a drinking-water calculation behind the same service interface it implements, and builds a
 * private Unity container for it. The constructor registers the four injected data sources and
 * several objects it creates itself, then resolves the inner service once. Both public calculation
 * methods pass straight through to that inner service. After each call, the messages collected
 * during it are raised through PublishMessage and the collection is cleared. Progress, message-box
 * and create-section notifications raised inside the container are re-raised as this object's own
 * events, with this object as sender.
 */
using System;
using Microsoft.Practices.Unity;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Services.Debugging;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Visualizer;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Druckstufen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.BauteilValidierung.Regeln;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Kernel
{
    /// <summary>
    /// Callers see only the interface methods and the events below; the container and every service
    /// it builds stay private to each instance.
    /// </summary>
    public class TrinkwasserRechenkern : IAuslegungsService<TrinkwasserErfassungOptionen, TrinkwasserOptionen>
    {
        /// <summary>
        /// Resolved once at the end of the constructor, so the object graph built then is reused
        /// for every calculation call on this instance.
        /// </summary>
        private readonly IAuslegungsService<TrinkwasserErfassungOptionen, TrinkwasserOptionen> _auslegungsService;
        /// <summary>
        /// Each of these four objects is created per instance and also registered in the container,
        /// so resolved services and this class share the very same event bus, progress source,
        /// container and message list.
        /// </summary>
        private readonly TalrovelEventAggregator _eventAggregator = new TalrovelEventAggregator();
        private readonly ProgressManager _progressManager = new ProgressManager();
        private readonly IUnityContainer _unityContainer = new UnityContainer();
        private readonly IMessageCollection _messageCollection = new MessageCollection();

        /// <summary>
        /// The order matters: everything must be registered before the final Resolve, because Unity
        /// builds the inner service and its dependencies at that moment from the registrations
        /// present then.
        /// </summary>
        public TrinkwasserRechenkern(
            IComponentRepository bauteilRepository,
            IProductData productData,
            IProductServices productServices,
            INormVolumenstromRepository normVolumenstromRepository)

        {
            _unityContainer.RegisterInstance(bauteilRepository);
            _unityContainer.RegisterInstance(productData);
            _unityContainer.RegisterInstance(productServices);
            _unityContainer.RegisterInstance(normVolumenstromRepository);
            // This is a static call, so its effect is not limited to this container or this
            // instance.
            EntnahmeFließweg.CheckSetNormVolumenstromRepository(normVolumenstromRepository);
            // These are registered as instances, so every resolved service that asks for these
            // types receives the objects held in the fields above rather than new ones.
            _unityContainer.RegisterInstance(_progressManager);
            _unityContainer.RegisterInstance(_eventAggregator);
            _unityContainer.RegisterInstance(_messageCollection);
            _unityContainer.RegisterType<ISuccessMessageFactory, SuccessMessageFactory>();
            _unityContainer.RegisterInstance<IMessageGroupProvider>(new MessageGroupProvider());
            _unityContainer.RegisterType<Common.Services.Contracts.IExceptionHandler, DefaultExceptionHandler>();

            // The factory is built before RegisterServices runs, so any service registered there
            // can receive it when the constructor resolves the graph.
            _unityContainer.RegisterInstance(CreateTeilstreckenFactory());
            RegisterServices();

            // These handlers only forward notifications; without them, progress and the two event
            // kinds raised inside the container would never reach a caller.
            _progressManager.Progress += _progressManager_Progress;
            _eventAggregator.Subscribe<CreateTeilstreckeEvent>(OnCreateTeilstrecke);
            _eventAggregator.Subscribe<MessageBoxEvent>(OnMessageBox);

            // This must stay the last step; a registration added after it cannot reach the already
            // built inner service.
            _auslegungsService = _unityContainer.Resolve<IAuslegungsService<TrinkwasserErfassungOptionen, TrinkwasserOptionen>>();
        }

        /// <summary>
        /// The lambda passes its seven arguments unchanged to the TrinkwasserTeilstrecke
        /// constructor, including the predecessor section id, so the factory always produces that
        /// concrete section type.
        /// </summary>
        private ITeilstreckenFactory<TrinkwasserTeilstrecke> CreateTeilstreckenFactory()
        {
            return new TeilstreckenFactory<TrinkwasserTeilstrecke>((einbauteil, medium, anschluss1, anschluss2, anschluss3, anschluss4, idVonVorgängerTeilstrecke) =>
                new TrinkwasserTeilstrecke(einbauteil, medium, anschluss1, anschluss2, anschluss3, anschluss4, idVonVorgängerTeilstrecke));
        }

        private void RegisterServices()
        {
            _unityContainer.RegisterType<ITeilstreckenVerkettungsValidierer, TrinkwasserTeilstreckenVerkettungsValidierer>();
            // The delegate reads LoggingFolderPath each time it is invoked instead of copying the
            // value now. The property can only be set after the constructor has finished, so a
            // path set later still reaches the factory, provided it invokes the delegate after
            // that point.
            _unityContainer.RegisterType<IAuslegungsLoggerFactory, AuslegungsLoggerFactory>(new ContainerControlledLifetimeManager(), new InjectionConstructor(new Func<string>(() => LoggingFolderPath)));
            _unityContainer.RegisterInstance<IGewerk>(TrinkwasserGewerk.Gewerk);
            _unityContainer.RegisterType<ITstückErfassungsRegel, TstückErfassungsRegel>();
            HydraulicCoreBootStrapperService.RegisterGewerkServices<TrinkwasserErfassungOptionen, TrinkwasserOptionen>(_unityContainer);
            // Each of these calls passes a contract type together with the assembly that defines a
            // given type.
            _unityContainer.RegisterTypesAssignableFrom<TeilstreckenRohrFilter>(typeof(TeilstreckenRohrFilter).Assembly);
            _unityContainer.RegisterTypesAssignableFrom<ITrinkwasserTeilstreckenRohrFilter>(typeof(ITrinkwasserTeilstreckenRohrFilter).Assembly);

            INetzwerkNavigationsParameter navigationsParameter = new TrinkwasserNetzwerkNavigationsParameter(
                new KaltWarmAnschlussErmittlungsFilter(),
                new KaltWarmNavigator(),
                new PwhcAnschlussErmittlungsFilter(),
                new PwhcNavigator(),
                new PwccAnschlussErmittlungsFilter(),
                new PwccNavigator(),
                new PwcabAnschlussErmittlungsFilter(),
                new PwcabNavigator(),
                new NpwAnschlussErmittlungsFilter(),
                new NpwNavigator(),
                new HydrAnschlussErmittlungsFilter(),
                new HydrNavigator());
            _unityContainer.RegisterInstance(navigationsParameter);
            _unityContainer.RegisterType<ITeilstreckenModellErmittlungsService<TrinkwasserErfassungOptionen>, TrinkwasserModellErmittlungsService>();
            _unityContainer.RegisterType<ITeilstreckenModellValidierungsService<TrinkwasserErfassungOptionen>, TrinkwasserTeilstreckenModellValidierungsService>();
            _unityContainer.RegisterType<IAuslegungsErgebnisValidierungsService<TrinkwasserOptionen>, TrinkwasserAuslegungsErgebnisValidierungsService>();
            _unityContainer.RegisterType<IDimensionierungsVorbereitungsService<TrinkwasserOptionen>, TrinkwasserDimensionierungsVorbereitungsService>();
            _unityContainer.RegisterType<IDimensionierungsIterationsService<TrinkwasserOptionen>, TrinkwasserDimensionierungsIterationsService>();
            _unityContainer.RegisterType<IDimensionierungsNachbereitungsService<TrinkwasserOptionen>, TrinkwasserDimensionierungsNachbereitungsService>();
            _unityContainer.RegisterType<IVolumenstromBerechnungsRegel, VolumenstromBerechnungNachDin1988Regel>();
            _unityContainer.RegisterType<IRingleitungsVolumenstromBerechnungsRegel, RingleitungsVolumenstromNachDin1988BerechnungsRegel>();
            _unityContainer.RegisterType<ITeilstreckenVolumenstromDetailsFactory, TeilstreckenVolumenstromDetailsFactory>();
            // Built here by hand rather than by the container, so it always gets the navigation
            // parameter above and its own NetworkVisitorMitCallback.
            _unityContainer.RegisterInstance<IAngeschlosseneBauteileErmittlungsService>(new AngeschlosseneBauteileErmittlungsService(navigationsParameter, new NetworkVisitorMitCallback()));
            // The constructor is chosen explicitly. It takes IProductData from the container plus
            // a fixed string argument, and the result is shared per container.
            _unityContainer.RegisterType<IExtensionArmaturAdapterErmittlungsService, ExtensionArmaturAdapterErmittlungsService>(new ContainerControlledLifetimeManager(), new InjectionConstructor(new ResolvedParameter<IProductData>(), "TW-ANSCHLUSSVERSCHRAUBUNGEN"));
            _unityContainer.RegisterType<IVerfügbareTeilstreckenRohreErmittlungsRegel, VerfügbareTrinkwasserTeilstreckenRohreErmittlungsRegel>();
            _unityContainer.RegisterType<INetworkDumper, TrinkwasserNetworkDumper>();
            _unityContainer.RegisterType<IMindestVersorgungsdruckErmittlungsRegel, MindestVersorgungsdruckErmittlungsRegel>();
            _unityContainer.RegisterType<IDämmungsBerechnungsService, DämmungsBerechnungsService>();
            _unityContainer.RegisterType<INächsterZuDimensionierenderFließwegErmittlungsService, NächsterZuDimensionierenderTrinkwasserFließwegErmittlungsService>();
            _unityContainer.RegisterType<INennweitenBerechnungsService, NennweitenBerechnungsService>();
            _unityContainer.RegisterType<IProduktErmittlungsRegel, ProduktErmittlungsRegel>();
            _unityContainer.RegisterType<IVorherigerIterationsSchrittDatenÜbernahmeRegel, VorherigerIterationsSchrittDatenÜbernahmeRegel>();
            _unityContainer.RegisterType<IDimensionierbareFließwegeErmittlungsRegel, DimensionierbareFließwegeErmittlungsRegel>();
            _unityContainer.RegisterType<IDruckstufenErmittlungsService, DruckstufenErmittlungsService>();
            _unityContainer.RegisterType<IAusstoßzeitErmittlungsService, AusstoßzeitErmittlungsService>();
            _unityContainer.RegisterType<IRingleitungsVerbraucherErmittlung, RingleitungsVerbraucherErmittlung>();
            _unityContainer.RegisterType<IVerfügbarerDruckÜberprüfungsRegel, VerfügbarerDruckÜberprüfungsRegel>();
            _unityContainer.RegisterType<IVerzweigungsBauteilAuslegungsRegel, VerzweigungsBauteilAuslegungsRegel>();
            _unityContainer.RegisterType<INennweitenAbhängigeBauteileAuslegungsRegel, TrinkwasserNennweitenAbhängigeBauteileAuslegungsRegel>();
            // The constructor is pinned to three container-resolved services followed by three
            // literal true flags. The registration is a single instance per container.
            _unityContainer.RegisterType<IBauteilAdapterErmittlungsRegel, BauteilAdapterErmittlungsRegel>(
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(
                    new ResolvedParameter<IProductServices>(),
                    new ResolvedParameter<IExtensionArmaturAdapterErmittlungsService>(),
                    new ResolvedParameter<IMessageCollection>(),
                    true,
                    true,
                    true
                    ));

            _unityContainer.RegisterTypesAssignableFrom<TrinkwasserDimensionierungsConstraint>(typeof(TrinkwasserDimensionierungsConstraint).Assembly);
            _unityContainer.RegisterTypesAssignableFrom<DimensionierungsStrategie>(typeof(DimensionierungsStrategie).Assembly);
            // Both rule contracts on this line and the next are looked up with the assembly of
            // ThermotrennerValidationRule, not with the assembly of their own interface.
            _unityContainer.RegisterTypesAssignableFrom<INetworkValidationRule>(typeof(ThermotrennerValidationRule).Assembly);
            _unityContainer.RegisterTypesAssignableFrom<IBauteilValidationRule>(typeof(ThermotrennerValidationRule).Assembly);
            _unityContainer.RegisterTypesAssignableFrom<IAlleGewerkeErgebnisValidierungsRegel>(typeof(IAlleGewerkeErgebnisValidierungsRegel).Assembly);
            _unityContainer.RegisterTypesAssignableFrom<ITrinkwasserResultValidationRule>(typeof(ITrinkwasserResultValidationRule).Assembly);

            _unityContainer.RegisterType<IZirkulationsAuslegungIterationsService, ZirkulationsAuslegungIterationsService>();
            _unityContainer.RegisterType<IZirkulationsAuslegungNachbereitungsService, ZirkulationsAuslegungNachbereitungsService>();
            _unityContainer.RegisterType<IZirkulationsVerlusteBerechnungsRegel, ZirkulationsVerlusteBerechnungsRegelNachDin>();
            _unityContainer.RegisterType<IInlinerTemperaturverlaufBerechnungRegel, InlinerTemperaturverlaufBerechnungRegel>();
            // This is the only one of these Zirkulation and inliner registrations that is shared
            // per container; the other four give a new object on each resolve.
            _unityContainer.RegisterType<IInlinerInnenrohrErmittlungsRegel, InlinerInnenrohrErmittlungsRegel>(new ContainerControlledLifetimeManager());
        }

        public string LoggingFolderPath { get; set; }

        /// <summary>
        /// The result is the section model that BerechneAuslegungsErgebnis takes as its first
        /// argument, so the usual order is this call first, then that one.
        /// </summary>
        public TeilstreckenModell BerechneTeilstreckenModell(IMutablePipeNetwork network, TrinkwasserErfassungOptionen trinkwasserOptionen, RohrOptions rohrOptions)
        {
            try
            {
                return _auslegungsService.BerechneTeilstreckenModell(network, trinkwasserOptionen, rohrOptions);
            }
            finally
            {
                // Placing this in finally means messages are published and cleared even when the
                // inner call throws. For example, if this call records three messages,
                // PublishMessage carries those three and the following call starts with an empty
                // list.
                PublishAllMessages();
            }
        }

        /// <summary>
        /// Has the same publish-and-clear behaviour as BerechneTeilstreckenModell, so each call
        /// publishes only the messages it produced itself.
        /// </summary>
        public IAuslegungsErgebnis BerechneAuslegungsErgebnis(TeilstreckenModell teilstreckenModell, TrinkwasserOptionen options, RohrOptions rohrOptions)
        {
            try
            {
                return _auslegungsService.BerechneAuslegungsErgebnis(teilstreckenModell, options, rohrOptions);
            }
            finally
            {
                PublishAllMessages();
            }
        }

        /// <summary>
        /// Subscribed to the internal event aggregator. With no handler attached, the event is
        /// dropped.
        /// </summary>
        protected internal void OnMessageBox(MessageBoxEvent messageBoxEvent)
        {
            MessageBox?.Invoke(this, messageBoxEvent);
        }

        public event EventHandler<MessageBoxEvent> MessageBox;

        /// <summary>
        /// Re-raises progress with this object as sender instead of the internal progress manager.
        /// </summary>
        private void _progressManager_Progress(object sender, ProgressEvent e)
        {
            Progress?.Invoke(this, e);
        }

        public event EventHandler<ProgressEvent> Progress;

        /// <summary>
        /// Clear runs only after every subscribed handler has returned, so handlers should read the
        /// messages during the call. With no subscriber, the collected messages are discarded.
        /// </summary>
        protected void PublishAllMessages()
        {
            PublishMessage?.Invoke(this, new MessageEvent(_messageCollection));
            _messageCollection.Clear();
        }

        /// <summary>
        /// Means to publish messages to view layer.
        /// </summary>
        public event EventHandler<MessageEvent> PublishMessage;

        /// <summary>
        /// Subscribed to the internal aggregator and forwarded unchanged to CreateTeilstrecke
        /// subscribers.
        /// </summary>
        protected void OnCreateTeilstrecke(CreateTeilstreckeEvent createTeilstreckeEvent)
        {
            CreateTeilstrecke?.Invoke(this, createTeilstreckeEvent);
        }

        public event EventHandler<CreateTeilstreckeEvent> CreateTeilstrecke;

        /// <summary>
        /// The inner service was already resolved in the constructor. This registration therefore
        /// reaches only objects the container resolves after this call, and a second call replaces
        /// the earlier factory.
        /// </summary>
        public void RegisterBacktrackingVisualizerFactory(Func<IBacktrackingVisualizer> visualizerFactory)
        {
            _unityContainer.RegisterInstance(visualizerFactory);
        }
    }
}
