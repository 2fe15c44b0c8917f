/*
 * Builds an exchange document from a pipework drawing and maps drawing layers to flow media and
 * back. ToUpwDocument collects the trade's entities and runs the connectivity pass before anything
 * is converted, because the later conversions ask it whether a connection is linked. It then
 * converts fittings, label symbols and pipe segments into components and appends drainage areas
 * and captured rooms. Every point passes through the drawing's coordinate transformation and then
 * Point3dToUpwPosition, which swaps axes for schematic drawings. Collecting drainage areas changes the
 * drawing: it replaces raw outlines on the area layers with area symbols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.Geometry;

using Talrovel.Api.Upw;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using DrawingType = Talrovel.Core.CadApi.DrawingInfos.DrawingType;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.SweepLine;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.Services;
using Talrovel.Core.EntityModel.Pipework.Etagen;

namespace Talrovel.Core.Upw.CadApi
{
    /// <summary>
    /// Provides methods to convert pipework drawings to UpwDocuments.
    /// </summary>
    public static class Drawing2UpwDocumentConverter
    {
        /// <summary>
        /// Maps a CAD layer id to its medium with the default case-sensitive comparer. Each medium
        /// occurs once, so MediumToLayer's reverse lookup is unambiguous. None is not a value
        /// here, so it only ever comes from the fallback in LayerToUpwMedium.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, UpwMedium> MediumMappings = new Dictionary<string, UpwMedium>
        {
            { "DEND_TW", UpwMedium.PWC },
            { "DEND_TWW", UpwMedium.PWH },
            { "DEND_TWZ", UpwMedium.PWH_C },
            { "DEND_TWC", UpwMedium.PWC_C },
            { "DEND_TWAB", UpwMedium.PWC_AB },
            { "DEND_NPW", UpwMedium.NPW },
            { "DEND_HYDR", UpwMedium.HYDR },
            { "DEND_SW", UpwMedium.SW },
            { "DEND_SW_G", UpwMedium.SW_G },
            { "DEND_RW", UpwMedium.RW },
            { "DEND_RW_G", UpwMedium.RW_G },
            { "DEND_NE", UpwMedium.NE },
            { "DEND_LT", UpwMedium.LT },
            { "DEND_AMW", UpwMedium.AMW },
            { "DEND_RWDR", UpwMedium.RWDR },
            { "DEND_NEDR", UpwMedium.NEDR },
            { "DEND_FT", UpwMedium.FT },
            { "DEND_VAC", UpwMedium.VAC },
            { "DEND_VL", UpwMedium.VL },
            { "DEND_RL", UpwMedium.RL },
            { "DEND_KVL", UpwMedium.KVL },
            { "DEND_KRL",UpwMedium.KRL },
            { "DEND_EH",UpwMedium.EH}
        };

        /// <summary>
        /// Checked against OriginalSymbolId. Matching entities are converted only by
        /// GetBeschriftungsBlockComponents, and GetBlockComponents skips them.
        /// </summary>
        private static readonly HashSet<string> BeschriftungsSymbolIds = new HashSet<string>
     {
            "RA_RFB","RA_FFB","RA_UKRD","TS_IN","TS_OBEN","TS_UNTEN","TS_LINKS","TS_RECHTS"
     };

        /// <summary>
        /// Checked against SymbolId, not OriginalSymbolId, and applied before the connectivity
        /// pass, so these entities take no part in it.
        /// </summary>
        private static readonly HashSet<string> SymboldIdsToIgnore = new HashSet<string>
     {
            "NULLPUNKT"
        };

        /// <summary>
        /// Key used for unnamed connections, followed by a 1-based counter, for example
        /// "Anschluss1".
        /// </summary>
        private const string AnschlussKeyPrefix = "Anschluss";

        /// <summary>
        /// Key of a generated offset pipe's end at the drawn, unshifted connection point.
        /// </summary>
        private const string AnschlussKeyPrefix1 = "Anschluss1";

        /// <summary>
        /// Key of a generated offset pipe's end at the height-shifted connection point.
        /// </summary>
        private const string AnschlussKeyPrefix2 = "Anschluss2";

        private const string NullpunktSymbolId = "NULLPUNKT";

        /// <summary>
        /// Goes between the owner's handle and a per-owner counter to form offset pipe ids, for
        /// example "1A3_grohr0".
        /// </summary>
        private const string OffsetRohrPrefix = "_grohr";

        /// <summary>
        /// Type key shared by line segments, two-connection label symbols and generated offset
        /// pipes.
        /// </summary>
        private const string PipeSegmentKey = "PipeSegment";
        /// <summary>
        /// Builds one room per available room info. Each room gets a footprint and a vertical range
        /// that depend on the drawing type; other drawing types produce no room. Every room gets
        /// type BuildingRoom.
        /// </summary>
        public static IEnumerable<UpwBuildingRoom> CaptureRbzRooms(IDrawing drawing)
        {
            var drawingType = drawing.DrawingInfo.DrawingType;
            var raumInfos = new RbzRoomInfoSynchronizationService().GetAvailableRoomInfos(drawing).ToArray();
            List<UpwBuildingRoom> rooms = new List<UpwBuildingRoom>();
            double boundigBoxMinZ;
            double boundigBoxMaxZ;
            // The transformation exists only for storey drawings and is only used in that branch,
            // so it stays null everywhere else.
            var etagenTransformation = drawingType == DrawingType.plan
                ? new EtagenZeichnungsKoordinatenTransformation(drawing.GetEntityRepository())
                : null;

            foreach (RbzRoomInfo info in raumInfos)
            {
                List<UpwPosition> vertices;
                switch (drawingType)
                {
                    case DrawingType.schema:
                        {
                            // Uses only the bottom edge of the box as a two-point footprint, with
                            // drawing Y as height. Example: bottom-left (2,5), bottom-right (8,5),
                            // top-left (2,9) gives vertices (2,0,5) and (8,0,5), minz 5 and maxz
                            // 9.
                            var minx = info.OriginalBoundingBox.BottomLeft;
                            var maxx = info.OriginalBoundingBox.BottomRight;
                            boundigBoxMinZ = minx.Y;
                            boundigBoxMaxZ = info.OriginalBoundingBox.TopLeft.Y;
                            UpwPosition p1 = new UpwPosition(x: minx.X, y: 0, z: boundigBoxMinZ);
                            UpwPosition p2 = new UpwPosition(x: maxx.X, y: 0, z: boundigBoxMinZ);
                            vertices = new List<UpwPosition>() { p1, p2 };
                        }
                        break;
                    case DrawingType.plan:
                        {
                            // Both heights stay 0 when the room has no vertices; the initial
                            // values also satisfy definite assignment.
                            boundigBoxMinZ = boundigBoxMaxZ = 0;
                            vertices = new List<UpwPosition>();
                            var first = true;
                            foreach (var v in info.Vertices)
                            {
                                var res = etagenTransformation.To3dModelWithEtagenInfo(v);
                                var point = res.point;
                                var etage = res.etagenEntity;
                                // Only the first vertex sets the range. Example: first vertex at
                                // model Z 3.0 on a storey 2.8 high gives minz 3.0 and maxz 5.8.
                                if(first)
                                {
                                    boundigBoxMinZ = point.Z;
                                    boundigBoxMaxZ = point.Z + etage.Hoehe;
                                    first = false;
                                }
                                // Z is flattened to 0 because the room's height is carried by minz
                                // and maxz.
                                var p = new UpwPosition(x: point.X, y: point.Y, z: 0);
                                vertices.Add(p);
                            }
                        }
                        break;
                    default:
                        continue;
                }
                var room = new UpwBuildingRoom(
                    name: info.RaumName,
                    id: info.RaumNummer,
                    storey: info.GeschossName,
                    storeyId: info.GeschossNummer.ToString(),
                    building: info.GebäudeName,
                    buildingId: info.GebäudeNummer.ToString(),
                    type: UpwRoomType.BuildingRoom,
                    vertices.ToArray(),
                    minz: boundigBoxMinZ,
                    maxz: boundigBoxMaxZ);
                rooms.Add(room);
            }
            return rooms;
        }

        /// <summary>
        /// Turns roof areas into RoofArea rooms, then open areas into OpenArea rooms, all with an
        /// empty name. Entities that are not backed by a polyline are skipped. Calling this
        /// rewrites raw outlines on the area layers into symbols.
        /// </summary>
        public static IEnumerable<UpwRoom> ErfasseEntwässerungsflächen(IDrawing drawing)
        {
            var drawingType = drawing.DrawingInfo.DrawingType;

            // One transformation is shared by every area.
            var etagenTransformation = drawing.CreateZeichnungsKoordinatenTransformation();
            var roomsList = new List<UpwRoom>();
            int counter = 1;

            foreach (var roofAreaEntity in GetSaveDachflächenEntities(drawing))
            {
                var room = TryCreateUpwRoom(roofAreaEntity, drawingType, UpwRoomType.RoofArea, string.Empty, etagenTransformation);
                if (room != null)
                {
                    roomsList.Add(room);
                    counter++;
                }
            }

            foreach (var openAreaEntity in GetSaveFreiflächenEntities(drawing))
            {
                var room = TryCreateUpwRoom(openAreaEntity, drawingType, UpwRoomType.OpenArea, string.Empty, etagenTransformation);
                if (room != null)
                {
                    roomsList.Add(room);
                    counter++;
                }
            }

            return roomsList;
        }

        /// <summary>
        /// Converts a layer name to UpwMedium.
        /// </summary>
        /// <param name="layerId">The input string.</param>
        /// <returns>The UpwMedium.<see cref="UpwMedium"/> representation of the input string.</returns>
        public static UpwMedium LayerToUpwMedium(string layerId)
        {
            // Any unmapped layer yields None, which GetBlockComponents treats as "unknown". A
            // null id throws, as Dictionary.TryGetValue does.
            return MediumMappings.TryGetValue(layerId, out var medium) ? medium : UpwMedium.None;
        }

        /// <summary>
        /// Converts a UpwMedium to layer name .
        /// </summary>
        /// <param name="medium">The input string.</param>
        /// <returns>The layer id<see cref="string"/> representation of the UpwMedium.</returns>
        public static string MediumToLayer(UpwMedium medium)
        {
            // When nothing matches, FirstOrDefault returns the default pair, and IsDefault turns
            // that into null. This happens for example for None.
            var layer = MediumMappings.FirstOrDefault(m => m.Value.Equals(medium));
            return IsDefault(layer) ? null : layer.Key;
        }

        /// <summary>
        /// Returns one floor per storey entity, named by its Bezeichnung and placed at the world Z
        /// of its reference point. The list is fully built inside the redraw-disabled section.
        /// </summary>
        public static IEnumerable<Floor> ToFloors(this IDrawing drawing)
        {
            using (new DisableRedrawAndActionsSection(drawing))
            {
                var repo = drawing.GetEntityRepository();
                var etagenTransformation = drawing.CreateZeichnungsKoordinatenTransformation();

                var etagenEntities = repo.GetEntities<EtagenEntity>().ToArray();

                var floors = new List<Floor>();
                foreach (var etage in etagenEntities)
                {
                    var etageWorldRefPoint = etagenTransformation.To3dModel(etage.ReferencePoint);
                    var z = etageWorldRefPoint.Z;
                    var floor = new Floor(etage.Bezeichnung, z);
                    floors.Add(floor);
                }
                return floors;
            }
        }

        /// <summary>
        /// Converts a DrawingPipework entity to a UpwDocument.
        /// </summary>
        /// <param name="drawing">The entity to convert.</param> 
        /// <returns>The collected system entities.</returns>
        public static UpwDocument ToUpwDocument(this IDrawing drawing, GewerkId gewerk)
        {
            var repo = drawing.GetEntityRepository();
            var drawingType = drawing.DrawingInfo.DrawingType;
            IZeichnungsKoordinatenTransformation etagenTransformation;
            // Only creating the transformation runs with redraw and actions disabled.
            using (new DisableRedrawAndActionsSection(drawing))
                etagenTransformation = drawing.CreateZeichnungsKoordinatenTransformation();

            var components = new List<UpwComponent>();

            // All layer ids of the trade select the fittings. The pipe-layer subset selects
            // segments and decides whether offset pipes are generated.
            var logicalLayers = LogicalLayers.Instance.GetGewerkSpecificLayers(gewerk, false).ToArray();
            var logicalLayerNames = logicalLayers.Select(l => l.CadLayerID).ToArray();
            var logicalPipeLayerNames = logicalLayers.Where(l => l.IsPipeLayer).Select(l => l.CadLayerID).ToArray();

            // The ignore filter runs on SymbolId before the type filter.
            var rohrnetzEntitiesBaseEntities = repo.GetEntities(searchedLayers: logicalLayerNames).Where(e => !SymboldIdsToIgnore.Contains(e.SymbolId)).OfType<RohrnetzEntity>().ToArray();
            var rohrnetzEntitiesRohrsegmentEntities = repo.GetEntities<RohrsegmentEntity>(searchedLayers: logicalPipeLayerNames).ToArray();

            var isConnectedAlgorithmus = new IsConnectedAlgorithmus();
            // Segments and fittings are both added before Execute, so links between them are
            // found. Execute must run before any IsConnected call in the conversions below.
            isConnectedAlgorithmus.AddRohrnetzEntites(rohrnetzEntitiesRohrsegmentEntities);
            isConnectedAlgorithmus.AddRohrnetzEntites(rohrnetzEntitiesBaseEntities);
            isConnectedAlgorithmus.Execute();

            // Resulting component order: fittings, each followed by its offset pipes, then label
            // symbols, then line segments.
            var blockComponents = GetBlockComponents(rohrnetzEntitiesBaseEntities, logicalPipeLayerNames, drawingType, isConnectedAlgorithmus, etagenTransformation);
            components.AddRange(blockComponents);

            var beschriftungsBlockComponents = GetBeschriftungsBlockComponents(rohrnetzEntitiesBaseEntities, logicalPipeLayerNames, drawingType, isConnectedAlgorithmus, etagenTransformation);
            components.AddRange(beschriftungsBlockComponents);

            var lineComponents = GetLineComponents(rohrnetzEntitiesRohrsegmentEntities, drawingType, etagenTransformation);
            components.AddRange(lineComponents);
            var roomsList = new List<UpwRoom>();

            // Drainage areas are added only for all trades together (ALL) on storey drawings (floor plans). Captured
            // rooms are always appended after them.
            if (gewerk == GewerkId.ALL && drawingType == DrawingType.plan)
            {
                roomsList.AddRange(ErfasseEntwässerungsflächen(drawing));
            }

            var rbzRooms = CaptureRbzRooms(drawing);
            roomsList.AddRange(rbzRooms);
            var upwDocument = new UpwDocument(components.ToArray(), null, null, rooms: roomsList.ToArray());
            return upwDocument;
        }

        public static UpwRoom TryCreateUpwRoom(CadEntity areaEntity, DrawingType drawingType, UpwRoomType roomType, string roomName, IZeichnungsKoordinatenTransformation zeichnungsKoordinatenTransformation)
        {
            // Only polyline-backed entities become rooms; anything else returns null.
            if (areaEntity.GetCadObject() is CadPolyLine cadPolyLine)
            {
                // Each point is transformed to model coordinates and then mapped to exchange axes,
                // so for schematic drawings the exchange Z holds model Y.
                var vertex = cadPolyLine
                            .GetPoints()
                            .ToArray()
                            .Select(zeichnungsKoordinatenTransformation.To3dModel)
                            .ToArray()
                            .Select(p => Point3dToUpwPosition(p, drawingType))
                            .ToArray();

                // The polyline handle becomes the room id.
                var areaId = cadPolyLine.Handle.ToString();
                // minz is the first vertex's Z, or 0 for a polyline without points.
                double minZ = vertex.FirstOrDefault()?.Z ?? 0;

                var areaToReturn = new UpwRoom(name: roomName, id: areaId, type: roomType, points: vertex, minz: minZ);
                return areaToReturn;
            }
            return null;
        }

        /// <summary>
        /// Converts a segment's connections one-to-one, with no height shift and no offset pipes. A
        /// null array gives an empty result.
        /// </summary>
        private static IEnumerable<UpwConnection> ConvertLineConnectionsToUpwConnections(CadEntityConnection[] cadEntityConnections, DrawingType drawingType, IZeichnungsKoordinatenTransformation etagenTransformation)
        {
            if (cadEntityConnections == null) return Enumerable.Empty<UpwConnection>();
            var upwConnections = new List<UpwConnection>();
            var anschlussCounter = 1;

            foreach (var cadEntityConnection in cadEntityConnections)
            {
                // The counter advances only on unnamed connections. Example: names [null, "A",
                // null] give keys "Anschluss1", "A", "Anschluss2".
                var connectionKey = cadEntityConnection.ConnectionName ?? $"{AnschlussKeyPrefix}{anschlussCounter++}";
                var connectionPosition = Point3dToUpwPosition(etagenTransformation.To3dModel(cadEntityConnection.VerbindungsPunkt), drawingType);
                var connection = new UpwConnection(connectionKey, connectionPosition, 0);
                upwConnections.Add(connection);
            }

            return upwConnections;
        }

        /// <summary>
        /// Returns a fitting's connections plus any offset pipe components generated for it. If no
        /// connection can connect to any pipe layer of the trade, both lists come back empty.
        /// Callers then drop the fitting, since they need at least one connection, or exactly two
        /// for labels.
        /// </summary>
        private static (IEnumerable<UpwConnection>, IEnumerable<UpwComponent> newEntities) ConvertEntityConnectionsToUpwConnections(string entityHandle, CadEntityConnection[] cadEntityConnections, string[] gewerkPipeLayerNames, DrawingType drawingType, IsConnectedAlgorithmus isConnectedAlgorithmus, IZeichnungsKoordinatenTransformation etagenTransformation)
        {
            if (cadEntityConnections == null) return (Enumerable.Empty<UpwConnection>(), Enumerable.Empty<UpwComponent>());
            var upwConnections = new List<UpwConnection>();
            var upwComponents = new List<UpwComponent>();
            var anschlussCounter = 1;

            var offsetRohrCounter = 0;
            // CanConnectToLayer is used as the predicate over the trade's pipe layer names.
            var any = cadEntityConnections.Any(cadEntityConnection =>
                gewerkPipeLayerNames.Any(cadEntityConnection.CanConnectToLayer));

            if (!any)
            {
                return (upwConnections, upwComponents);
            }

            foreach (var cadEntityConnection in cadEntityConnections)
            {
                var connectionKey = cadEntityConnection.ConnectionName ?? $"{AnschlussKeyPrefix}{anschlussCounter++}";

                var höhe = cadEntityConnection.GeodaetischeHoehe;

                Point3d adjustedConnectionPosition;

                // On storey drawings, a non-zero geodetic height moves the reported connection
                // point up by that height before transformation.
                if (drawingType == DrawingType.plan && höhe != 0)
                {
                    adjustedConnectionPosition = new Point3d(cadEntityConnection.VerbindungsPunkt.X, cadEntityConnection.VerbindungsPunkt.Y, cadEntityConnection.VerbindungsPunkt.Z + cadEntityConnection.GeodaetischeHoehe);
                    adjustedConnectionPosition = etagenTransformation.To3dModel(adjustedConnectionPosition);

                    var layer = cadEntityConnection.LayerID;

                    // A vertical offset pipe bridges the unshifted and the shifted point only when
                    // the connection lies on a trade pipe layer and the connectivity pass found it
                    // linked. Example: point Z 0 and height 0.5 give ends at transformed (x,y,0)
                    // and (x,y,0.5).
                    if (gewerkPipeLayerNames.Contains(layer) &&
                        isConnectedAlgorithmus.IsConnected(cadEntityConnection))
                    {
                        var position = cadEntityConnection.VerbindungsPunkt;
                        position = etagenTransformation.To3dModel(position);
                        // The counter is per call, so offset pipe ids are unique only per owning
                        // fitting.
                        var id = $"{entityHandle}{OffsetRohrPrefix}{offsetRohrCounter++}";
                        var connections = new[]
                        {
                            new UpwConnection(AnschlussKeyPrefix1, new UpwPosition(position.X, position.Y, position.Z), 0),
                            new UpwConnection(AnschlussKeyPrefix2,
                                new UpwPosition(adjustedConnectionPosition.X, adjustedConnectionPosition.Y,
                                    adjustedConnectionPosition.Z), 0)
                        };
                        UpwComponent newUpwComponent = new UpwComponent(id, PipeSegmentKey,
                            LayerToUpwMedium(cadEntityConnection.LayerID),
                            connections, null);

                        upwComponents.Add(newUpwComponent);
                    }
                }
                else
                {
                    // Plain drawings, and zero heights, skip the shift entirely.
                    adjustedConnectionPosition = etagenTransformation.To3dModel(cadEntityConnection.VerbindungsPunkt);
                }

                var connectionPosition = Point3dToUpwPosition(adjustedConnectionPosition, drawingType);

                var connection = new UpwConnection(connectionKey, connectionPosition, 0);

                upwConnections.Add(connection);
            }

            return (upwConnections, upwComponents);
        }

        /// <summary>
        /// Converts label symbols into pipe segment components. The medium comes only from the
        /// symbol's own layer, and only the connection list from the conversion is used.
        /// </summary>
        private static List<UpwComponent> GetBeschriftungsBlockComponents(IEnumerable<CadEntity> rohrnetzEntities,
            string[] gewerkPipeLayerNames, DrawingType drawingType, IsConnectedAlgorithmus isConnectedAlgorithmus,
            IZeichnungsKoordinatenTransformation etagenTransformation)
        {
            List<UpwComponent> components = new List<UpwComponent>();
            foreach (var entity in rohrnetzEntities.OfType<RohrnetzEntity>())
            {

                if (BeschriftungsSymbolIds.Contains(entity.OriginalSymbolId))
                {
                    var cadObjekt = entity.GetCadObject();
                    if (cadObjekt == null) continue;

                    var layer = LayerToUpwMedium(cadObjekt.LayerID);


                    (var connections, var newComponents) = ConvertEntityConnectionsToUpwConnections(entity.Handle, entity.Connections,
                        gewerkPipeLayerNames, drawingType, isConnectedAlgorithmus, etagenTransformation);


                    var upwConnections = connections as UpwConnection[] ?? connections.ToArray();
                    // Exactly two connections are required. Labels with one, three, or none from
                    // the early empty return are dropped.
                    if (upwConnections.Count() == 2)
                    {
                        var component = new UpwComponent(entity.Handle, PipeSegmentKey, layer, upwConnections,
                            cadObjekt.EntityData.GetBinaryByteArray());
                        components.Add(component);
                    }


                }
            }
            return components;
        }

        /// <summary>
        /// Converts block entities from a drawing to UpwComponent one.
        /// </summary>
        /// <param name="rohrnetzEntities">The collection of block entities to convert from the drawing.</param>
        /// <returns>A list of converted components.</returns> 
        private static List<UpwComponent> GetBlockComponents(IEnumerable<CadEntity> rohrnetzEntities,
            string[] gewerkPipeLayerNames, DrawingType drawingType, IsConnectedAlgorithmus isConnectedAlgorithmus,
            IZeichnungsKoordinatenTransformation etagenTransformation)
        {
            List<UpwComponent> components = new List<UpwComponent>();
            foreach (var entity in rohrnetzEntities.OfType<RohrnetzEntity>())
            {
                var cadObjekt = entity.GetCadObject();
                if (cadObjekt == null) continue;
                if (BeschriftungsSymbolIds.Contains(entity.OriginalSymbolId)) continue;

                var layer = LayerToUpwMedium(cadObjekt.LayerID);

                // When the own layer is unknown and every connection shares one non-empty layer,
                // that layer decides the medium. Example: a fitting on an unmapped layer with all
                // connections on "DEND_SW" becomes SW. With mixed connection layers it
                // stays None.
                if (layer == UpwMedium.None // wenn der layer unbekannt ist her adaptiere den Layer an die Verbindungen
                    && entity.Connections?.Any() == true)
                {
                    var connectionLayer = entity.Connections.First().LayerID;

                    if (!String.IsNullOrEmpty(connectionLayer) &&
                        entity.Connections.All(c => c.LayerID == connectionLayer))
                    {
                        layer = LayerToUpwMedium(connectionLayer);
                    }
                }

                (var connections, var newComponents) = ConvertEntityConnectionsToUpwConnections(entity.Handle, entity.Connections,
                    gewerkPipeLayerNames, drawingType, isConnectedAlgorithmus, etagenTransformation);



                var data = cadObjekt.EntityData.GetBinaryByteArray();
                var upwConnections = connections as UpwConnection[] ?? connections.ToArray();
                // A fitting without converted connections is dropped together with its offset
                // pipes. Otherwise the fitting is added ahead of its pipes.
                if (upwConnections.Any())
                {
                    var component = new UpwComponent(entity.Handle, entity.OriginalSymbolId, layer, upwConnections, data);
                    components.Add(component);
                    components.AddRange(newComponents);
                }

            }

            return components;
        }

        /// <summary>
        /// Converts line entities from a drawing to UpwComponent one.
        /// </summary>
        /// <param name="rohrsegmentEntities"> current space lines.</param>
        /// <returns>A list of converted components.</returns>
        private static List<UpwComponent> GetLineComponents(IEnumerable<RohrsegmentEntity> rohrsegmentEntities,
            DrawingType drawingType, IZeichnungsKoordinatenTransformation etagenTransformation)
        {
            List<UpwComponent> components = new List<UpwComponent>();
            foreach (var entity in rohrsegmentEntities)
            {
                var cadObjekt = entity.GetCadObject();
                if (cadObjekt == null) continue;

                var connections = ConvertLineConnectionsToUpwConnections(entity.Connections, drawingType, etagenTransformation);
                var lineComponent = new UpwComponent(entity.Handle, PipeSegmentKey,
                    LayerToUpwMedium(cadObjekt.LayerID), connections.ToArray(),
                    cadObjekt.EntityData.GetBinaryByteArray());

                components.Add(lineComponent);
            }
            return components;
        }

        /// <summary>
        /// Returns the existing roof area entities plus new ones made from raw outlines on the roof
        /// area layer. It erases the outlines and adds symbols in their place, so a later run finds
        /// symbols instead. The repository list is taken before any symbol is added, and new
        /// entities are appended by hand.
        /// </summary>
        private static IEnumerable<RoofAreaEntity> GetSaveDachflächenEntities(IDrawing drawing)
        {
            var repo = drawing.GetEntityRepository();
            var dfEntities = repo.GetEntities<RoofAreaEntity>().ToList();

            foreach (var polyLine in drawing.CadObjects
                .GetCadObjects<CadPolyLine>(RoofAreaEntity.DachflächenLayer).Where(polyLine =>
                    polyLine.PolylineCurve3d.NumberOfFitPoints >= 3 && polyLine.XData.ObjectType != "RoofArea"))
            {
                drawing.CadObjects.Erase(polyLine);
                var dachflaeche = new RoofAreaSymbol(polyLine);
                dachflaeche.AddToDrawing(drawing);
                var dfEntity = dachflaeche.DataEntity;

                dfEntities.Add(dfEntity);
            }

            foreach (var cadRect in drawing.CadObjects
                .GetCadObjects<CadRect>(RoofAreaEntity.DachflächenLayer))
            {
                drawing.CadObjects.Erase(cadRect);
                var boundingBox = cadRect.GetBoundingBox();
                drawing.CadObjects.Erase(cadRect);

                // The rectangle's bounding box becomes a closed five-point polyline starting at
                // bottom-left. Example: box (0,0)-(4,3) gives (0,0), (0,3), (4,3), (4,0), (0,0).
                var dachflaeche = new RoofAreaSymbol(new CadPolyLine(new[] {
                    boundingBox.BottomLeft,
                    boundingBox.TopLeft,
                    boundingBox.TopRight,
                    boundingBox.BottomRight,
                    boundingBox.BottomLeft
                    }));
                dachflaeche.AddToDrawing(drawing);
                var dfEntity = dachflaeche.DataEntity;
                dfEntities.Add(dfEntity);
            }
            return dfEntities;
        }
        /// <summary>
        /// Does the same as the roof area method for the open area layer, using the OpenArea tag
        /// and open area symbols.
        /// </summary>
        private static IEnumerable<OpenAreaEntity> GetSaveFreiflächenEntities(IDrawing drawing)
        {
            var repo = drawing.GetEntityRepository();
            var ffEntities = repo.GetEntities<OpenAreaEntity>().ToList();

            foreach (var polyLine in drawing.CadObjects
                .GetCadObjects<CadPolyLine>(OpenAreaEntity.FreiflächenLayer).Where(polyLine =>
                    polyLine.PolylineCurve3d.NumberOfFitPoints >= 3 && polyLine.XData.ObjectType != "OpenArea"))
            {
                drawing.CadObjects.Erase(polyLine);
                var ffSymbol = new OpenAreaSymbol(polyLine);
                ffSymbol.AddToDrawing(drawing);
                var ffEntity = ffSymbol.DataEntity;

                ffEntities.Add(ffEntity);
            }
            foreach (var cadRect in drawing.CadObjects
                .GetCadObjects<CadRect>(OpenAreaEntity.FreiflächenLayer))
            {
                drawing.CadObjects.Erase(cadRect);
                var boundingBox = cadRect.GetBoundingBox();
                drawing.CadObjects.Erase(cadRect);

                // Same closed five-point outline as for roof rectangles.
                var ffSymbol = new OpenAreaSymbol(new CadPolyLine(new[] {
                    boundingBox.BottomLeft,
                    boundingBox.TopLeft,
                    boundingBox.TopRight,
                    boundingBox.BottomRight,
                    boundingBox.BottomLeft
                    }));
                ffSymbol.AddToDrawing(drawing);
                var dfEntity = ffSymbol.DataEntity;
                ffEntities.Add(dfEntity);
            }
            return ffEntities;
        }

        /// <summary>
        /// The default pair has a null key, and every table key is non-null, so a real match never
        /// counts as default.
        /// </summary>
        private static bool IsDefault(KeyValuePair<string, UpwMedium> keyValuePair)
        {
            return keyValuePair.Equals(default(KeyValuePair<string, UpwMedium>));
        }

        /// <summary>
        /// For schematic drawings, drawing Z becomes exchange Y and drawing Y becomes exchange Z.
        /// Example: (2,7,1) gives (2,1,7). Other types keep the axis order. All calls here use the
        /// default scale of 1.
        /// </summary>
        private static UpwPosition Point3dToUpwPosition(Point3d point, DrawingType drawingType, double scaleFactor = 1)
        {
            if (drawingType == DrawingType.schema) return new UpwPosition(x: point.X * scaleFactor, y: point.Z * scaleFactor, z: point.Y * scaleFactor);
            return new UpwPosition(x: point.X * scaleFactor, y: point.Y * scaleFactor, z: point.Z * scaleFactor);
        }

    }
}
