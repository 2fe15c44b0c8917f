/*
 * Wraps a generic design service for wastewater networks. The constructor fills a private Unity
 * container with the given repositories, product services and many rule and service types, then
 * resolves one IAuslegungsService from it and forwards both calculation calls to that instance.
 * Progress from the internal ProgressManager and CreateTeilstreckeEvent notices from the internal
 * event aggregator are raised again as this object's own events. Messages gathered during a call
 * are published through PublishMessage and cleared when the call ends, whether it returns or
 * throws, and the section model is also checked against the two flags for pressure and vacuum
 * sections.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Constraints;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.NetzwerkValidierung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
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
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Microsoft.Practices.Unity;
using System;
using System.Linq;


namespace Talrovel.Core.Hydraulic.Abwasser.Kernel
{
	public class AbwasserRechenkern : IAuslegungsService<AbwasserErfassungsOptionen, AbwasserOptionen>
	{
		private readonly ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

		/// <summary>
		/// Resolved once at the end of the constructor and then used for every calculation call, so
		/// registrations made after construction do not reach it.
		/// </summary>
		private readonly IAuslegungsService<AbwasserErfassungsOptionen, AbwasserOptionen> _auslegungsService;

		/// <summary>
		/// Each kernel creates its own aggregator, progress manager, container and message
		/// collection, so two kernels never share messages or events.
		/// </summary>
		private readonly TalrovelEventAggregator _eventAggregator = new TalrovelEventAggregator();

		private readonly ProgressManager _progressManager = new ProgressManager();

		private readonly IUnityContainer _unityContainer = new UnityContainer();

		/// <summary>
		/// Registered as an instance, so services resolved from the container that ask for
		/// IMessageCollection write into this same collection, which PublishAllMessages later
		/// empties.
		/// </summary>
		private readonly IMessageCollection _messageCollection = new MessageCollection();

		/// <summary>
		/// Defaults to false, so pressure sections are rejected unless a caller sets this before
		/// calling BerechneTeilstreckenModell.
		/// </summary>
		public bool AllowPressurePipeCalculation {get;set;}

		/// <summary>
		/// Also defaults to false, so vacuum sections are rejected unless enabled.
		/// </summary>
		public bool AllowVaccumCalculation {get; set;}


		/// <summary>
		/// Read lazily by the logger factory registration in RegisterServices, so it can still be
		/// set after construction.
		/// </summary>
		public string LoggingFolderPath { get; set; }

		public AbwasserRechenkern(IComponentRepository bauteilRepository, IProductData productData, IProductServices productServices, IMaximaleGeodätischeHöheErmittlungsService maximaleGeodätischeHöheErmittlungsService, IReadOnlyEntwässserungsflächenCollection readOnlyEntwässserungsflächenCollection,ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung)
		{
			_superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;

			//Registrierung der benötigten Instanzen, welche im DI-Container vorhanden sein müssen
			_unityContainer.RegisterInstance(bauteilRepository);
			// RegisterInstance makes the container hand out exactly these objects rather than
			// building new ones.
			_unityContainer.RegisterInstance(productData);
			_unityContainer.RegisterInstance(productServices);
			_unityContainer.RegisterInstance(_progressManager);
			_unityContainer.RegisterInstance(_eventAggregator);
			_unityContainer.RegisterInstance(_messageCollection);
			_unityContainer.RegisterType<ISuccessMessageFactory, SuccessMessageFactory>();
			_unityContainer.RegisterInstance<IMessageGroupProvider>(new MessageGroupProvider());
			_unityContainer.RegisterInstance(maximaleGeodätischeHöheErmittlungsService);
			_unityContainer.RegisterTypesAssignableFrom<AbwasserDimensionierungsConstraint>(typeof(AbwasserDimensionierungsConstraint).Assembly);
			// The section factory is built here, before RegisterServices runs, so later
			// registrations that depend on ITeilstreckenFactory can find it.
			_unityContainer.RegisterInstance<ITeilstreckenFactory<AbwasserTeilstrecke>>(CreateTeilstreckenFactory());
            _unityContainer.RegisterInstance(readOnlyEntwässserungsflächenCollection);

			// Must run before the Resolve call below, because the design service and its
			// dependencies are built from these registrations, including those made by the
			// RegisterGewerkServices extension.
			RegisterServices();

			// Both subscriptions target objects that are already registered in the container, so
			// services resolved afterwards publish into handlers that are already attached.
			_progressManager.Progress += _progressManager_Progress;
			_eventAggregator.Subscribe<CreateTeilstreckeEvent>(OnCreateTeilstrecke);

			_auslegungsService = _unityContainer.Resolve<IAuslegungsService<AbwasserErfassungsOptionen, AbwasserOptionen>>();
		}

		private static TeilstreckenFactory<AbwasserTeilstrecke> CreateTeilstreckenFactory()
		{
			// The factory wraps the static method group as its creation delegate, so every section
			// it builds comes from AbwasserTeilstrecke.CreateAbwasserTeilstrecke.
			return new TeilstreckenFactory<AbwasserTeilstrecke>(AbwasserTeilstrecke.CreateAbwasserTeilstrecke);
		}

		private void RegisterServices()
		{
			_unityContainer.RegisterType<ITeilstreckenVerkettungsValidierer, DefaultTeilstreckenVerkettungsValidierer>();
			_unityContainer.RegisterInstance<IGewerk>(AbwasserGewerk.Gewerk);
			_unityContainer.RegisterType<ITstückErfassungsRegel, AbwasserTstückErfassungsRegel>();

			_unityContainer.RegisterGewerkServices<AbwasserErfassungsOptionen, AbwasserOptionen>();

			// Container-controlled lifetime gives one logger factory per container. The Func
			// captures this kernel and reads LoggingFolderPath each time it is invoked, not at
			// registration.
			_unityContainer.RegisterType<IAuslegungsLoggerFactory, AuslegungsLoggerFactory>(
				new ContainerControlledLifetimeManager(),
				new InjectionConstructor(new Func<string>(() => LoggingFolderPath)));
			_unityContainer.RegisterTypesAssignableFrom<TeilstreckenRohrFilter>(typeof(TeilstreckenRohrFilter).Assembly);
			_unityContainer.RegisterTypesAssignableFrom<IAbwasserTeilstreckenRohrFilter>(typeof(IAbwasserTeilstreckenRohrFilter).Assembly);

			// One parameter object is both registered and passed directly to the connected-parts
			// service below, so both use the same filters and navigators.
			var parameter = new AbwasserNetzwerkNavigationsParameter(new AbwasserAnschlussErmittlungsFilter(), new AbwasserNavigator(), new LüftungsAnschlussErmittlungsFilter(), new LüftungsNavigator());

			_unityContainer.RegisterInstance<INetzwerkNavigationsParameter>(parameter);
			_unityContainer.RegisterType<ITeilstreckenModellErmittlungsService<AbwasserErfassungsOptionen>, AbwasserModellErmittlungsService>();
			_unityContainer.RegisterType<ITeilstreckenModellValidierungsService<AbwasserErfassungsOptionen>, AbwasserTeilstreckenModellValidierungsService>();
			_unityContainer.RegisterType<IAuslegungsErgebnisValidierungsService<AbwasserOptionen>, AbwasserAuslegungsErgebnisValidierungsService>();
			_unityContainer.RegisterType<IDimensionierungsVorbereitungsService<AbwasserOptionen>, AbwasserDimensionierungsVorbereitungsService>();
			_unityContainer.RegisterType<IDimensionierungsIterationsService<AbwasserOptionen>, AbwasserDimensionierungsService>();
			_unityContainer.RegisterType<IDimensionierungsNachbereitungsService<AbwasserOptionen>, AbwasserDimensionierungsNachbereitungsService>();
			_unityContainer.RegisterType<IDämmungsBerechnungsService, DämmungsBerechnungsService>();

			_unityContainer.RegisterInstance<IAngeschlosseneBauteileErmittlungsService>(
				new AngeschlosseneBauteileErmittlungsService(parameter, new NetworkVisitorMitCallback()));

			// Container-controlled, so one instance per kernel. Its constructor gets the resolved
			// IProductData plus the fixed string literal as its second argument.
			_unityContainer.RegisterType<IExtensionArmaturAdapterErmittlungsService, ExtensionArmaturAdapterErmittlungsService>(
				new ContainerControlledLifetimeManager(),
				new InjectionConstructor(new ResolvedParameter<IProductData>(), "AW-ANSCHLUSSVERSCHRAUBUNGEN"));

			_unityContainer.RegisterType<IAbwasserVerfügbareTeilstreckenRohreErmittlungsRegel, VerfügbareAbwasserTeilstreckenRohreErmittlungsRegel>();
			_unityContainer.RegisterType<IProduktErmittlungsRegel, ProduktErmittlungsRegel>();
			_unityContainer.RegisterInstance(_superTubeRohrfolgenErkennung);
			_unityContainer.RegisterType<IVerzweigungsBauteilAuslegungsRegel, AbwasserVerzweigungsBauteilAuslegungsRegel>();
			_unityContainer.RegisterType<INennweitenAbhängigeBauteileAuslegungsRegel, AbwasserNennweitenAbhängigeBauteileAuslegungsRegel>();

			// The three trailing boolean constants are passed as they stand to the rule's
			// constructor, after the three resolved dependencies.
			_unityContainer.RegisterType<IBauteilAdapterErmittlungsRegel,BauteilAdapterErmittlungsRegel>(
				new ContainerControlledLifetimeManager(),new InjectionConstructor(
					new ResolvedParameter<IProductServices>(),
					new ResolvedParameter<IExtensionArmaturAdapterErmittlungsService>(),
					new ResolvedParameter<IMessageCollection>(),false,false,true));

			_unityContainer.RegisterTypesAssignableFrom<IAlleGewerkeErgebnisValidierungsRegel>(typeof(IAlleGewerkeErgebnisValidierungsRegel).Assembly);
			_unityContainer.RegisterTypesAssignableFrom<IAbwasserResultValidationRule>(typeof(IAbwasserResultValidationRule).Assembly);
			_unityContainer.RegisterTypesAssignableFrom<INetworkValidationRule>(typeof(AwOpenConnectionsValidationRule).Assembly);
		}

		/// <summary>
		/// Runs in three steps: it applies the cross-piece capture rule to the network, delegates
		/// to the resolved service, then rejects the result if it holds section types whose flag is
		/// off. The passed network is changed in place by the first step.
		/// </summary>
		public TeilstreckenModell BerechneTeilstreckenModell(Core.PipeNetwork.Model.IMutablePipeNetwork network, AbwasserErfassungsOptionen capturingOptions, RohrOptions rohrOptions)
		{
			try
			{
				// Runs before the model calculation so that the delegated service sees the network
				// after this rule has processed it.
				new AbwasserKreuzstückErfassungsRegel().Execute(network);
				var result = _auslegungsService.BerechneTeilstreckenModell(network, capturingOptions, rohrOptions);

				var hasInvalidTeilstrecke = false;

				// Both flag checks run independently, so a model with both pressure and vacuum
				// sections while both flags are false yields two error messages.
				if(!AllowPressurePipeCalculation)
				{
					var invalidTeilstrecken = result.FließwegTeilstrecken.Where(t => t is DruckentwässerungsTeilstrecke).ToArray();

					if(invalidTeilstrecken.Any())
					{
						hasInvalidTeilstrecke = true;
						// All offending sections go into one exception, so e.g. three pressure
						// sections produce a single error message that lists all three.
						var talrovelException = new InvalidTeilstreckenException(invalidTeilstrecken, DitaTextFactory.AW_LizenzFür_DR_fehlt(), null);
						_messageCollection.Add(MessageFactory.CreateMessage(talrovelException, MessageLevel.Error), true);
					}
				}

				if (!AllowVaccumCalculation)
				{
					var invalidTeilstrecken = result.FließwegTeilstrecken.Where(t => t is VakuumTeilstrecke).ToArray();

					if (invalidTeilstrecken.Any())
					{
						hasInvalidTeilstrecke = true;
						var talrovelException = new InvalidTeilstreckenException(invalidTeilstrecken, DitaTextFactory.AW_LizenzFür_VAC_fehlt(), null);
						_messageCollection.Add(MessageFactory.CreateMessage(talrovelException, MessageLevel.Error), true);
					}
				}

				// Any rejected section discards the whole result and returns an empty model
				// instead of null, while the error messages still reach callers through
				// PublishAllMessages.
				return !hasInvalidTeilstrecke ? result : new AbwasserTeilstreckenModell();
			}
			finally
			{
				// In the finally block, so messages are published even when the capture rule or
				// the delegated service throws.
				PublishAllMessages();
			}
		}

		public IAuslegungsErgebnis BerechneAuslegungsErgebnis(TeilstreckenModell teilstreckenModell, AbwasserOptionen options, RohrOptions rohrOptions)
		{
			try
			{
				// Only delegates. Licence flags are not checked here, and messages are published
				// in the finally block as above.
				return _auslegungsService.BerechneAuslegungsErgebnis(teilstreckenModell, options, rohrOptions);
			}
			finally
			{
				PublishAllMessages();
			}
		}

		#region progress event

		private void _progressManager_Progress(object sender, ProgressEvent e)
		{
			// Re-raises the internal manager's progress with this kernel as sender, so callers
			// never need the ProgressManager itself.
			Progress?.Invoke(this, e);
		}

		public event EventHandler<ProgressEvent> Progress;
		#endregion

		#region message event
		/// <summary>
		/// Handlers are invoked synchronously, so Clear runs only after every handler has returned,
		/// and each publish reports only messages added since the previous one.
		/// </summary>
		protected void PublishAllMessages()
		{
			PublishMessage?.Invoke(this, new MessageEvent(_messageCollection));
			_messageCollection.Clear();
		}

		public event EventHandler<MessageEvent> PublishMessage;

		#endregion

		#region CreateTeilstreckeEvent event
		/// <summary>
		/// Bridges the aggregator subscription made in the constructor to the CreateTeilstrecke
		/// event, with this kernel as sender.
		/// </summary>
		protected void OnCreateTeilstrecke(CreateTeilstreckeEvent createTeilstreckeEvent)
		{
			CreateTeilstrecke?.Invoke(this, createTeilstreckeEvent);
		}

		public event EventHandler<CreateTeilstreckeEvent> CreateTeilstrecke;
		#endregion

	}
}
