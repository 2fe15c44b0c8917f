/*
 * Draws components and rooms into a VectorDraw document and records, in two dictionaries, which
 * drawing handles belong to which component or room id. DrawComponents clears both maps. It then
 * draws pipe segments with two or more connections as lines and draws everything else through a
 * chain of positioning strategies that use cached symbol definitions. DrawRooms draws each room as
 * a polyline on the room layer, sorts its handle into a roof, open-area or building-room list and
 * adds room entries to the maps without clearing them. GetRoomMappingsFromUpwRoom pairs the
 * handles it is given with the rooms by index, and DrawComponents passes those pairs to one of its
 * strategies. A null document leaves both maps empty and draws nothing.
 */
using Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;
using Talrovel.Api.Upw.Ui.Contracts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using IComponentsMapper = Talrovel.Core.CadCtrl.IComponentsMapper;

namespace Talrovel.Api.Upw.Ui.CadView.Services
{
    internal class DrawComponentsService: IComponentsMapper
    {
        /// <summary>
        /// The document is optional. Without it, DrawComponents only clears the maps,
        /// GetRoomMappingsFromUpwRoom returns an empty array and DrawRooms fails for any room.
        /// </summary>
        public DrawComponentsService(vdDocument vectorDrawDocument = null)
        {
            _vectorDrawDocument = vectorDrawDocument;
        }

        /// <summary>
        /// Maps a component or room id to its drawing handles; every entry added by this class
        /// holds exactly one handle.
        /// </summary>
        public IReadOnlyDictionary<string, string[]> ComponentIdToConnectionDict { get => _componentIdToConnectionDict; }

        /// <summary>
        /// Reverse map from a drawing handle string to the component id, or for rooms to the id
        /// returned by GetRoomId.
        /// </summary>
        public IReadOnlyDictionary<string, string> ConnectionToComponentIdDict { get => _connectionToComponentIdDict; }

        /// <summary>
        /// Returns an empty array rather than null for unknown ids, so callers can iterate the
        /// result directly.
        /// </summary>
        public string[] GetHandlesFromComponentId(string componentId)
        {
            if (_componentIdToConnectionDict.TryGetValue(componentId, out var handles))
            {
                return handles;
            }
            return Array.Empty<string>();
        }

        /// <summary>
        /// Returns null when the handle was not mapped by this service.
        /// </summary>
        public string TryGetComponentIdFromFigureHandle(string figureHandle)
        {
            if (_connectionToComponentIdDict.TryGetValue(figureHandle, out var componentId))
            {
                return componentId;
            }
            return null;
        }

        /// <summary>
        /// Raised once per symbol id and kind, when GetSymbolDefinition builds a definition that is not
        /// cached yet; handlers receive the new definition before it is stored.
        /// </summary>
        public event EventHandler<IUpwSymbolDefinition> DefineSymbol;

        public void DrawComponents(IEnumerable<UpwComponent> upwComponents, bool isIsometricView,
            RoomMapping[] roomMappingsList)
        {
            // Both maps are rebuilt on every call, which also drops the room entries DrawRooms
            // added earlier.
            _componentIdToConnectionDict.Clear();
            _connectionToComponentIdDict.Clear();

            if (_vectorDrawDocument == null)
            {
                return;
            }
            // The text style must exist before CreateSymbol runs, since CreateBoxService is
            // constructed with _textstyle.
            _textstyle = _vectorDrawDocument.TextStyles.FindName(TextstyleName);
            if (_textstyle == null)
            {
                _textstyle = new vdTextstyle(_vectorDrawDocument, TextstyleName) { FontFile = TextstyleName };
                _vectorDrawDocument.TextStyles.AddItem(_textstyle);
            }

            foreach (var upwComponent in upwComponents)
            {
                var connections = upwComponent.Connections.ToArray();
                // Only pipe segments with at least two connections become a single line; a pipe
                // segment with fewer connections falls through to the symbol path. Dictionary.Add
                // throws ArgumentException if the same component id or handle appears twice.
                if (upwComponent.SymbolId == PipeSegmentId && connections.Length >= 2)
                {
                    var handle = upwComponent.CreateLine(_vectorDrawDocument).ToStringValue();
                    _connectionToComponentIdDict.Add(handle, upwComponent.Id);
                    _componentIdToConnectionDict.Add(upwComponent.Id, new string[] { handle });
                }
                else
                {
                    CreateSymbol(upwComponent, isIsometricView, roomMappingsList);
                }
            }
        }

        /// <summary>
        /// Draws every room and returns its handles split by room type. Roofs and open areas become
        /// flat outlines at ZMin, building rooms go through CreateRbzRoomSymbol, and any other type
        /// throws NotImplementedException. Existing map entries are kept and a handle or room id
        /// already present is skipped, so the first handle drawn for a room id stays its mapping.
        /// </summary>
        public DrawRoomsResult DrawRooms(UpwRoom[] documentRooms, bool isSchema)
        {
            var drawRoomResults = new List<string>();
            var drawAreaResults = new List<string>();
            var drawBuildingRoomsResults = new List<string>();
            foreach (var upwRoom in documentRooms)
            {
                string drawRoomResult;
                switch (upwRoom.RoomType)
                {
                    case UpwRoomType.RoofArea:
                        drawRoomResult = CreateRoomSymbol(upwRoom.AreaPoints, upwRoom.ZMin, RoofAreaColor);
                        drawRoomResults.Add(drawRoomResult);
                        break;
                    case UpwRoomType.OpenArea:
                        drawRoomResult = CreateRoomSymbol(upwRoom.AreaPoints, upwRoom.ZMin, OpenAreaColor);
                        drawAreaResults.Add(drawRoomResult);
                        break;
                    case UpwRoomType.BuildingRoom:
                        drawRoomResult = CreateRbzRoomSymbol(upwRoom.AreaPoints, upwRoom.ZMin, upwRoom.ZMax, BuildingRoomColor, isSchema);
                        drawBuildingRoomsResults.Add(drawRoomResult);
                        break;
                    default:
                        throw new NotImplementedException();
                }

                // An empty or null handle is still added to the per-type list but gets no map
                // entry.
                if (!string.IsNullOrEmpty(drawRoomResult))
                {
                    var roomId = GetRoomId(upwRoom);
                    if (!_connectionToComponentIdDict.ContainsKey(drawRoomResult))
                    {
                        _connectionToComponentIdDict.Add(drawRoomResult,roomId);
                    }

                    if (!_componentIdToConnectionDict.ContainsKey(roomId))
                    {
                        _componentIdToConnectionDict.Add(roomId, [drawRoomResult]);
                    }
                }
            }

            return new DrawRoomsResult(drawRoomResults, drawAreaResults, drawBuildingRoomsResults);
        }

        /// <summary>
        /// Pairs the i-th handle with the i-th room, so drawRoomsResult must be in the same order
        /// as documentRooms; a count mismatch returns an empty array. Each handle is looked up
        /// among the polylines of the active layout. A slot stays null when no polyline has that
        /// handle or the room is null, so the result can hold null entries.
        /// </summary>
        public RoomMapping[] GetRoomMappingsFromUpwRoom(UpwRoom[] documentRooms,
            IReadOnlyCollection<string> drawRoomsResult)
        {
            if (drawRoomsResult.Count == 0 || _vectorDrawDocument == null)
            {
                return Array.Empty<RoomMapping>();
            }

            if (drawRoomsResult.Count != documentRooms.Length)
            {
                return [];
            }

            var roomList = drawRoomsResult.ToList();
            var polylinesInVectorDrawsDocument = _vectorDrawDocument.ActionLayout.Entities
                .OfType<vdPolyline>().ToList();

            var result = new RoomMapping[roomList.Count];
            for (int i = 0; i < roomList.Count; i++)
            {
                var handle = roomList[i];
                var figureInVectorDraw =
                    polylinesInVectorDrawsDocument.FirstOrDefault(obj => obj.Handle.ToStringValue() == handle);
                var upwRoom = documentRooms[i];


                if (figureInVectorDraw != null && upwRoom != null)
                {
                    var floorHeight = upwRoom.ZMin;
                    var roofHeight = upwRoom.ZMax;

                    var roomMapping = new RoomMapping(handle, figureInVectorDraw, upwRoom, floorHeight, roofHeight);

                    result[i] = roomMapping;
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a polyline through the given points to the model on the room layer, creating that
        /// layer the first time, and returns its handle as a string. The points are used as given;
        /// closing the outline is up to the caller.
        /// </summary>
        private string CreatePolygon(vdColor penColor, gPoint[] gPointArray)
        {
            var gPoints = new gPoints(gPointArray);
            var polyline = new vdPolyline(_vectorDrawDocument, new Vertexes(gPoints));
            if (_vectorDrawDocument == null)
            {
                throw new ArgumentNullException(nameof(_vectorDrawDocument));
            }
            var layer = _vectorDrawDocument.Layers.FindName(RoomLayer);
            if (layer == null)
            {
                layer = new vdLayer(_vectorDrawDocument, RoomLayer);
                _vectorDrawDocument.Layers.AddItem(layer);
            }

            polyline.PenColor = penColor;
            polyline.Layer = layer;
            _vectorDrawDocument.Model.Entities.AddItem(polyline);
            return polyline.Handle.ToStringValue();
        }

        /// <summary>
        /// In schema view the room becomes a vertical rectangle at Y = 0. It spans the X values of
        /// the first two area points and runs from zMin to zMax. For example, X values 2 and 5 with
        /// zMin 0 and zMax 3 give (2,0,0), (2,0,3), (5,0,3), (5,0,0) and back to (2,0,0). Schema
        /// view therefore needs at least two area points, and zMax is ignored in plan view.
        /// </summary>
        private string CreateRbzRoomSymbol(UpwPosition[] areaPoints, double zMin, double zMax, vdColor penColor,
            bool isSchema)
        {
            gPoint[] pointsPolygon;
            if (isSchema)
            {
                pointsPolygon =
                [
                    new gPoint(areaPoints[0].X, 0, zMin),
                    new gPoint(areaPoints[0].X, 0, zMax),
                    new gPoint(areaPoints[1].X, 0, zMax),
                    new gPoint(areaPoints[1].X, 0, zMin),
                    new gPoint(areaPoints[0].X, 0, zMin)
                ];
            }
            else
            {
                var vectorDrawPoint = areaPoints.Select(a => new gPoint(a.X, a.Y, zMin)).ToList();
                // Closes the plan outline by repeating the first point unless the last point
                // already lies within 0.05 of it; First throws on an empty point array.
                if (!vectorDrawPoint.First().AreEqual(vectorDrawPoint.Last(), 0.05))
                {
                    vectorDrawPoint.Add(vectorDrawPoint.First());
                }

                return CreatePolygon(penColor, vectorDrawPoint.ToArray());
            }

            return CreatePolygon(penColor, pointsPolygon);
        }

        /// <summary>
        /// Flat outline at zMin, drawn exactly as given without being closed.
        /// </summary>
        private string CreateRoomSymbol(UpwPosition[] areaPoints, double zMin, vdColor penColor)
        {
            var vectorDrawPoint = areaPoints.Select(a =>
                new gPoint(a.X, a.Y, zMin)).ToArray();
            return CreatePolygon(penColor, vectorDrawPoint);
        }

        private void CreateSymbol(UpwComponent upwComponent, bool isIsometricView, RoomMapping[] roomMappingsList)
        {
            // The view decides which symbol kind a newly built definition gets.
            var symbolKind = isIsometricView ? SymbolKind.Isometric : SymbolKind.Schema;
            var symbolDefinition = GetSymbolDefinition(upwComponent.SymbolId, symbolKind);

            // Strategies are tried in this order and the first one that returns a handle wins, so
            // CreateBoxService runs only when all the others return null. If every strategy
            // returns null, the component is not drawn and gets no map entries.
            IComponentPositioningService[] strategies =
                [
                    new TryMatchAllConnectionService(),
                    new MixedConsumerBlockService(),
                        new SingleConsumerBlockService(roomMappingsList),
                        new RoomIgnoredSingleConsumerBlockService(),
                        new CreateBoxService(_vectorDrawDocument, isIsometricView, _textstyle)
                ];
            foreach (var service in strategies)
            {
                var productHandle = service.Build(upwComponent, symbolDefinition, symbolDefinition.HasPolyFace);
                if (productHandle != null)
                {
                    _connectionToComponentIdDict.Add(productHandle.ToStringValue(), upwComponent.Id);
                    _componentIdToConnectionDict.Add(upwComponent.Id, new string[] { productHandle.ToStringValue() });
                    return;
                }
            }
        }

        /// <summary>
        /// Building rooms are keyed by their OKS value instead of Id, so the maps use that value
        /// for them.
        /// </summary>
        private string GetRoomId(UpwRoom upwRoom)
        {
            if (upwRoom is UpwBuildingRoom upwBuildingRoom)
            {
                return upwBuildingRoom.OKS;
            }

            return upwRoom.Id;
        }

        /// <summary>
        /// Builds a definition once per symbol id and kind and reuses it afterwards. DefineSymbol handlers
        /// see it before it is cached. Throws when there is no document and the id is not cached
        /// yet.
        /// </summary>
        private SymbolDefinition.UpwSymbolDefinition GetSymbolDefinition(string componentId, SymbolKind symbolKind)
        {
            var cacheKey = componentId + "|" + symbolKind;
            if (_symbolDefinitions.TryGetValue(cacheKey, out var returnSymbolDefinition))
            {
                return returnSymbolDefinition;
            }

            if (_vectorDrawDocument == null)
            {
                throw new ArgumentNullException(nameof(_vectorDrawDocument));
            }
            var symbolDefinition = new SymbolDefinition.UpwSymbolDefinition(componentId, symbolKind, _vectorDrawDocument);
            DefineSymbol?.Invoke(this, symbolDefinition);
            _symbolDefinitions.Add(cacheKey, symbolDefinition);
            return _symbolDefinitions[cacheKey];
        }

        #region private fields

        /// <summary>
        /// Pen colors for building rooms, open areas and roofs, passed to CreatePolygon by
        /// DrawRooms.
        /// </summary>
        private static readonly vdColor BuildingRoomColor = new vdColor(Color.FromArgb(0, 57, 76, 38));
        private static readonly vdColor OpenAreaColor = new vdColor(Color.FromArgb(0, 0, 255, 0));
        private static readonly vdColor RoofAreaColor = new vdColor(Color.FromArgb(0, 91, 91, 91));
        private static readonly vdColor TextColor = new vdColor(Color.Black);

        private readonly vdDocument _vectorDrawDocument;
        private vdTextstyle _textstyle;

        /// <summary>
        /// Filled together with the reverse map by DrawComponents, CreateSymbol and DrawRooms.
        /// </summary>
        private readonly Dictionary<string, string[]> _componentIdToConnectionDict = new Dictionary<string, string[]>();
        private readonly Dictionary<string, string> _connectionToComponentIdDict = new Dictionary<string, string>();

        /// <summary>
        /// Cache for GetSymbolDefinition; it is never cleared, so it is kept across DrawComponents
        /// calls.
        /// </summary>
        private readonly Dictionary<string, SymbolDefinition.UpwSymbolDefinition> _symbolDefinitions = new Dictionary<string, SymbolDefinition.UpwSymbolDefinition>();

        /// <summary>
        /// Symbol id that marks a component as a pipe segment to be drawn as a line.
        /// </summary>
        private const string PipeSegmentId = "PipeSegment";
        /// <summary>
        /// Layer on which CreatePolygon puts every room, roof and open-area outline.
        /// </summary>
        public const string RoomLayer = "$Rooms$";
        private const string TextstyleName = "ISOCPEUR";

        #endregion
    }
}
