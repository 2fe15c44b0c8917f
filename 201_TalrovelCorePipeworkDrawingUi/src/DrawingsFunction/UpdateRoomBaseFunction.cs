/*
 * Rebuilds the pipework inside the selected rooms for one Gewerk and reports the problems found
 * afterwards. Execute reads the room entities and stops at once when rooms overlap. Otherwise it
 * groups them into connected-room infos and renders text positioning paths for each room that has
 * a configuration. It then cleans up and converts every connected room and removes its old labels,
 * and for rooms with AutomaticUpdate it computes and renders connection paths from the room's
 * configuration. After all rooms are done it optimizes the drawn pipe network on the active
 * Gewerk's layers, generates bends in the remembered rooms and hands every collected message to
 * the renderer. HasValidEntitiesForUpdateRoom is a precheck that a caller can run before Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Renderer;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.DrawingValidation.ValidationRules.Services;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services;
using Talrovel.Core.Rbz.RaumErfassung;
using Talrovel.Core.Rbz.RaumErfassung.Exceptions;
using Talrovel.Core.Rbz.RaumErfassung.Extensions;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.Services;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
  /// <summary>
  /// Abstract, so a subclass decides when Execute is called and with which configuration
  /// repository; the room selection and the Gewerk go to RoomBaseFunction.
  /// </summary>
  public abstract class UpdateRoomBaseFunction : RoomBaseFunction
  {
    /// <summary>
    /// Receives every message gathered in Execute, in one call, as the last step.
    /// </summary>
    private readonly ICntMessagesRenderer _cntMessagesRenderer;
    /// <summary>
    /// Only passed on to BogenGenerierungsService for bend generation.
    /// </summary>
    private readonly KreuzungsRohreErmittlungsRegel _kreuzungsRohreErmittlungsRegel;
    /// <summary>
    /// Only passed on to GezeichnetesRohrnetzOptimierungsService when the drawn network is
    /// optimized.
    /// </summary>
    private readonly LeitungsVerbindungsAlgorithmus _leitungsVerbindungsAlgorithmus;

    protected UpdateRoomBaseFunction(ICadEditor cadEditor,
                                     GewerkId gewerkId,
                                     IEnumerable<RbzRoomInfo> selectedRoomInfos,
                                     LeitungsVerbindungsAlgorithmus leitungsVerbindungsAlgorithmus,
                                     ICntMessagesRenderer cntMessagesRenderer,
                                     KreuzungsRohreErmittlungsRegel kreuzungsRohreErmittlungsRegel)
      : base(cadEditor, selectedRoomInfos, gewerkId)
    {
      _leitungsVerbindungsAlgorithmus = leitungsVerbindungsAlgorithmus;
      _cntMessagesRenderer = cntMessagesRenderer;
      _kreuzungsRohreErmittlungsRegel = kreuzungsRohreErmittlungsRegel;
    }

    public bool HasValidEntitiesForUpdateRoom()
    {
      ICadEntityRepository cadEntityRepository = Drawing.GetEntityRepository();
      // Uses only the active Gewerk's layers, so pipes on other Gewerke's layers are not checked
      // for overlaps here.
      string[] layerNames = LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId, false)
                                         .Select(l => l.CadLayerID)
                                         .ToArray();
      CadEntity[] cadEntities = cadEntityRepository.GetEntities(null, layerNames).ToArray();
      List<OverlappingEntitiesValidationService.OverlappingErrorResult> overlappingPipes =
        OverlappingEntitiesValidationService.FindOverlappingPipes(cadEntities);

      // Wenn Leitungen übereinander liegen meldet eine Zeichnungsprüfung Fehler, deshalb ist eine Verarbeitung zu verweigern
      return !OverlappingEntitiesValidationService.FindOverlappingPipes(cadEntities).Any() &&
             !overlappingPipes.Any();
    }

    /// <summary>
    /// Expects that overlapping pipes were already ruled out with HasValidEntitiesForUpdateRoom, as
    /// UpdateRoomFunction does. Overlapping rooms are caught here instead and end the call with an
    /// error dialog before any room is cleaned up or rendered.
    /// </summary>
    public void Execute(IRbzConfigurationRepository rbzConfigurationRepository)
    {
      // Three layer sets with different scope: the active Gewerk's layers drive cleanup,
      // optimization and the bend query; the pipe layers of every Gewerk go to room conversion;
      // all layers of every Gewerk go to the room factory.
      string[] zuErfassendeLayerAktivesGewerk = GetZuErfassendeLayerAktivesGewerk().ToArray();
      string[] zuErfassendeLayer = GetZuErfassendeLayerAllerGewerke(true).ToArray();
      string[] layerNamesPipeFixtures = GetZuErfassendeLayerAllerGewerke().ToArray();
      var roomEntityFactory = new RbzRoomEntityFactory(Drawing);
      var roomFactory =
        new RbzRoomsFactory(Drawing, layerNamesPipeFixtures, ComponentRepository.DefaultInstance );
      var connectedRoomsInfoFactory = new RbzConnectedRoomsInfoFactory();
      var roomCleanUpService = new RbzRoomCleanUpService(Drawing);
      var roomConvertorService = new RbzRoomToCntRoomConverterService(ComponentRepository.DefaultInstance );
      var textAssignmentService = new RbzTextAssignmentService();
      var beschriftungsCleanUpService = new RbzBeschriftungsCleanUpService(Drawing);
      var connectionService = new CntRoomConnectionService(new CntShaftAssignmentService());
      var rbzRoomValidationService = new CntRoomValidationService();
      var bogenGenerierungsService = new BogenGenerierungsService(Drawing, GewerkId, ComponentRepository.DefaultInstance , _kreuzungsRohreErmittlungsRegel);
      var connectionPathRenderer = new CadApiConnectionPathRenderer(Drawing, ComponentRepository.DefaultInstance);
      var rbzMessages = new List<RbzMessage>();
      // Only the rooms chosen for update are read as room entities.
      var selectedRoomHandles = GetRoomEntityHandlesToUpdate();
      var roomEntities = roomEntityFactory
        .CreateRbzRoomEntities(true, selectedRoomHandles ).ToList();
      if (roomEntityFactory.HasOverlappingRooms(roomEntities))
      {
        new MessageBox().Show("Räume dürfen sich nicht überschneiden. Bitte korrigieren Sie die Raumpositionen!",
                              "Fehler",
                              TalrovelMessageBoxButton.OK,
                              TalrovelMessageBoxImage.Error,
                              TalrovelMessageBoxResult.No);
        return;
      }

      // roomInfos is filled at the same time as the connected-room groups, and it drives the text
      // positioning pass below.
      List<RbzConnectedRoomsInfo> connectedRoomsInfos =
        connectedRoomsInfoFactory.CreateConnectedRoomsInfosFromRoomEntities(roomEntities,
                                                                                          out
                                                                                            List<RbzRoomInfo>
                                                                                              roomInfos);
      // These are hash sets, so a room that fails in both loops is listed once in its error
      // message, provided its RbzRoomInfo values compare equal. The set named for text positions
      // collects the rooms that fail IsValidRoom.
      var roomInfosTextPositionErrors = new HashSet<RbzRoomInfo>();
      var roomInfosConnectionErrors = new HashSet<RbzRoomInfo>();
      foreach (RbzRoomInfo roomInfo in roomInfos)
      {
        // A missing configuration, or one without RbzConfig, marks the room as a configuration
        // error and skips its text paths.
        RbzConfigurationData configForGewerk = rbzConfigurationRepository.TryGetConfiguration(GewerkId, roomInfo.GetConfigName(GewerkId)); 
        if (configForGewerk?.RbzConfig == null)
        {
          roomInfosConnectionErrors.Add(roomInfo);
          continue;
        }

        // Text positioning paths are rendered for every configured room, including rooms without
        // AutomaticUpdate.
        IRenderPaths textPositionsPath = textAssignmentService.TryGetTextPositionierungsPathPoints(roomInfo, configForGewerk.RbzConfig.Beschriftung);
        connectionPathRenderer.RenderConnectionPaths(GewerkId, textPositionsPath);
      }

      var messAnmeldungBoundingBoxes = new List<CntBoundingBox>();
      List<RbzMessage> rbzMessageList = null;
      foreach (RbzConnectedRoomsInfo connectedRoomsInfo in connectedRoomsInfos)
      {
        RbzRoom rbzRoom = roomFactory.CreateRbzRoom(connectedRoomsInfo);
        if (rbzRoom.RbzRoomInfo.AutomaticUpdate)
        {
          // Cleanup on the active Gewerk's layers comes before conversion, and only rooms with
          // AutomaticUpdate are cleaned.
          roomCleanUpService.CleanUpRoom(rbzRoom, zuErfassendeLayerAktivesGewerk, GewerkId);
        }

        CntRoom cntRoom = roomConvertorService.ConvertToCntRoom(rbzRoom, zuErfassendeLayer);
        // Labels inside the room's bounding box are removed for every room; rooms without
        // AutomaticUpdate stop right after this step.
        beschriftungsCleanUpService.EntferneRaumbeschriftungen(cntRoom.RoomBoundingBox.AsBoundingBox());
        if (!rbzRoom.RbzRoomInfo.AutomaticUpdate)
        {
          continue;
        }

        // A room that fails validation gets no connection paths.
        if (!rbzRoomValidationService.IsValidRoom(cntRoom, GewerkId))
        {
          roomInfosTextPositionErrors.Add(rbzRoom.RbzRoomInfo);
          continue;
        }

        // The configuration is looked up again for each connected room, so a room missing it here
        // can be reported by both loops.
        RbzConfigurationData configForGewerk = rbzConfigurationRepository.TryGetConfiguration(GewerkId, rbzRoom.RbzRoomInfo.GetConfigName(GewerkId)); 
        if (configForGewerk?.RbzConfig == null)
        {
          roomInfosConnectionErrors.Add(rbzRoom.RbzRoomInfo);
          continue;
        }

        // The service also returns messages through the out list, and these are added before the
        // paths are rendered.
        IRenderPaths connectionPaths =
          connectionService.GetConnectionPaths(GewerkId,
                                               cntRoom,
                                               configForGewerk.RbzConfig,
                                               out rbzMessageList);
        rbzMessages.AddRange(rbzMessageList);
        connectionPathRenderer.RenderConnectionPaths(GewerkId, connectionPaths);
        // For TW and HZ, rooms whose Trinkwasser Stockwerk setting has IsGebogenesRohr set are
        // remembered for bend generation after optimization. The Trinkwasser section is read for
        // HZ as well.
        if (GewerkId == GewerkId.TW || GewerkId == GewerkId.HZ)
        {
          if (configForGewerk.RbzConfig.Trinkwasser.Stockwerk.IsGebogenesRohr)
          {
            messAnmeldungBoundingBoxes.Add(cntRoom.RoomBoundingBox);
          }
        }
      }

      // Each error set becomes one error-level message that lists all affected rooms, added after
      // the messages from the individual rooms.
      if (roomInfosConnectionErrors.Any())
      {
        rbzMessages.Add(new RbzMessage(new InvalidRoomsException(DitaTextFactory.InvalidRoomConfiguration(),
                                                                 roomInfosConnectionErrors),
                                       MessageLevel.Error));
      }

      if (roomInfosTextPositionErrors.Any())
      {
        rbzMessages.Add(new RbzMessage(new InvalidRoomsException(DitaTextFactory.RBZ_FettUndSwNichtZulaessig(),
                                                                 roomInfosTextPositionErrors),
                                       MessageLevel.Error));
      }

      var pipeNetworkOptimierungsService =
        new GezeichnetesRohrnetzOptimierungsService( _leitungsVerbindungsAlgorithmus );
      // Optimization runs after every room has been rendered and before any bends are generated.
      pipeNetworkOptimierungsService.OptimizePipeNetwork(Drawing, zuErfassendeLayerAktivesGewerk, null);
      foreach (CntBoundingBox messAnmeldungBoundingBox in messAnmeldungBoundingBoxes)
      {
        BoundingBox extents = messAnmeldungBoundingBox.AsBoundingBox();

        // Entities in each remembered box are queried after optimization, so bend generation works
        // on the network as it stands at that point.
        RohrnetzBaseEntity[] rohrnetzBaseEntities = Drawing
                                                    .GetEntityRepository()
                                                    .GetEntities(extents, zuErfassendeLayerAktivesGewerk)
                                                    .OfType<RohrnetzBaseEntity>()
                                                    .ToArray();
        bogenGenerierungsService.GeneriereBögen(rohrnetzBaseEntities);
      }

      // Messages are rendered only once, after all drawing changes.
      _cntMessagesRenderer.RenderCntMessages(rbzMessages);
    }

    /// <summary>
    /// Collects the CAD layer ids of every Gewerk except enum value 0, optionally only pipe layers.
    /// The set drops layers shared by several Gewerke: two Gewerke with three layers each, one of
    /// them shared, give five ids. The order is not defined.
    /// </summary>
    private IEnumerable<string> GetZuErfassendeLayerAllerGewerke(bool onlyPipeLayer = false)
    {
      var hashSet = new HashSet<string>();
      foreach (GewerkId gewerkId in Enum.GetValues(typeof(GewerkId)).Cast<GewerkId>().Where(g => (int) g != 0))
      foreach (LogicalLayer logicalLayer in LogicalLayers.Instance.GetGewerkSpecificLayers(gewerkId, false))
      {
        if (onlyPipeLayer && !logicalLayer.IsPipeLayer)
          continue;
        string cadLayerId = logicalLayer.CadLayerID;
        if (!hashSet.Contains(cadLayerId))
          hashSet.Add(cadLayerId);
      }

      return hashSet;
    }

    private IEnumerable<string> GetZuErfassendeLayerAktivesGewerk()
    {
      // Same layers as in HasValidEntitiesForUpdateRoom: all layers of the active Gewerk, pipe
      // layers or not.
      return LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId, false).Select(l => l.CadLayerID).ToArray();
    }
  }
}
