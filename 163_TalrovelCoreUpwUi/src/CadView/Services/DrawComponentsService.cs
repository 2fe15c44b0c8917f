/*
 * Turns pipe-network components and rooms into VectorDraw figures and keeps a two-way map between
 * component or room ids and the string handles of the figures drawn for them. DrawComponents
 * clears both maps and then draws each component. A pipe segment becomes a coloured line; anything
 * else goes through CreateSymbol, which tries a symbol block first and otherwise draws connection
 * markers, a bounding box and a name label. DrawRooms adds room outlines afterwards without
 * clearing, so it must run after DrawComponents for its entries to survive. The lookup methods
 * read the maps in both directions, and symbol definitions and the text style are reused across
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.Upw.Ui.CadView.SymbolDefinition;
using Talrovel.Core.Upw.Ui.Contracts;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Core.Upw.Ui.CadView.Services
{
    public class DrawComponentsService : IComponentsMapper
    {
        /// <summary>
        /// Pen colours for room outlines, chosen per room type in DrawRooms.
        /// </summary>
        private static readonly vdColor BuildingRoomColor = new vdColor(Color.FromArgb(0, 57, 76, 38));
        private static readonly vdColor OpenAreaColor = new vdColor(Color.FromArgb(0, 0, 255, 0));
        private static readonly vdColor RoofAreaColor = new vdColor(Color.FromArgb(0, 91, 91, 91));
        private static readonly vdColor TextColor = new vdColor(Color.Black);
        /// <summary>
        /// Serves both as the size of each connection marker and as the padding of the component
        /// box, so the box encloses the markers.
        /// </summary>
        private const double ConnectionPointRadius = 0.01;
        /// <summary>
        /// Symbol id that marks a component to be drawn as a single line instead of a symbol.
        /// </summary>
        private const string PipeSegmentId = "PipeSegment";
        private const double TextHeight = 0.05;
        /// <summary>
        /// Used both as the text style name and as its font file when the style has to be created.
        /// </summary>
        private const string TextstyleName = "ISOCPEUR";
        private readonly vdDocument _vectorDrawDocument;
        /// <summary>
        /// Maps a component or room id to every figure handle recorded for it. Despite the name,
        /// the values include box and block handles, not only connection markers.
        /// </summary>
        private readonly Dictionary<string, string[]> _componentIdToConnectionDict = new Dictionary<string, string[]>();
        /// <summary>
        /// Reverse map from any recorded figure handle, including label text, to the owning
        /// component or room id; it resolves a picked figure back to its id.
        /// </summary>
        private readonly Dictionary<string, string> _connectionToComponentIdDict = new Dictionary<string, string>();
        /// <summary>
        /// Symbol definitions keyed by symbol id and symbol kind. The cache is filled on first use
        /// and never cleared, so DefineSymbol fires once per symbol id and kind for the lifetime of
        /// the service.
        /// </summary>
        private readonly Dictionary<string, UpwSymbolDefinition> _symbolDefinitions = new Dictionary<string, UpwSymbolDefinition>();
        /// <summary>
        /// Resolved on each DrawComponents call and null until then, which is why
        /// CreateComponentText checks it before use.
        /// </summary>
        private vdTextstyle _textstyle;

        /// <summary>
        /// With no document, DrawComponents only empties the maps and draws nothing.
        /// </summary>
        public DrawComponentsService(vdDocument vectorDrawDocument = null)
        {
            this._vectorDrawDocument = vectorDrawDocument;
        }

        /// <summary>
        /// Raised with a fresh definition the first time a symbol id and kind is requested, before the
        /// definition is cached, so handlers can fill it in.
        /// </summary>
        public event EventHandler<IUpwSymbolDefinition> DefineSymbol;

        public IReadOnlyDictionary<string, string[]> ComponentIdToConnectionDict => this._componentIdToConnectionDict;

        public IReadOnlyDictionary<string, string> ConnectionToComponentIdDict => this._connectionToComponentIdDict;

        public void DrawComponents(IEnumerable<UpwComponent> upwComponents, bool isIsometricView)
        {
            // Both maps are emptied before the document check, so a call without a document leaves
            // empty lookups rather than stale ones.
            this._componentIdToConnectionDict.Clear();
            this._connectionToComponentIdDict.Clear();
            if (this._vectorDrawDocument == null) return;

            // The style is looked up by name and added only if it is absent, so repeated calls
            // reuse one style.
            this._textstyle = this._vectorDrawDocument.TextStyles.FindName(TextstyleName);
            if (this._textstyle == null)
            {
                this._textstyle = new vdTextstyle(this._vectorDrawDocument, TextstyleName) { FontFile = TextstyleName };
                this._vectorDrawDocument.TextStyles.AddItem(this._textstyle);
            }

            foreach (var component in upwComponents)
            {
                var upwConnections = component.Connections.ToArray();

                // Only segments with at least two connections are drawn as a line from the first
                // connection to the second; a segment with fewer connections falls through to the
                // symbol path.
                if (component.SymbolId == PipeSegmentId && upwConnections.Length >= 2)
                {
                    var vectorDrawHandleLine = component.CreateLine(this._vectorDrawDocument).ToStringValue();
                    // Add throws if the id or handle is already present, so each component id may
                    // appear only once per call.
                    this._connectionToComponentIdDict.Add(vectorDrawHandleLine, component.Id);
                    this._componentIdToConnectionDict.Add(component.Id, new[] { vectorDrawHandleLine });
                }
                else
                {
                    this.CreateSymbol(component, isIsometricView);
                }
            }
        }

        /// <summary>
        /// Neither map is cleared here, so the entries add to those from the latest DrawComponents
        /// call. That call must run first, because it clears both maps.
        /// </summary>
        public void DrawRooms(UpwRoom[] documentRooms, bool isSchema)
        {
            foreach (var upwRoom in documentRooms)
            {
                var vDrawRoomHandle = string.Empty;

                switch (upwRoom.RoomType)
                {
                    case UpwRoomType.AREA_ROOF:
                        vDrawRoomHandle = this.CreateRoomSymbol(upwRoom.AreaPoints, upwRoom.ZMin, RoofAreaColor);
                        break;
                    case UpwRoomType.AREA_OPEN:
                        vDrawRoomHandle = this.CreateRoomSymbol(upwRoom.AreaPoints, upwRoom.ZMin, OpenAreaColor);
                        break;
                    case UpwRoomType.BUILDING_ROOM:
                        vDrawRoomHandle = this.CreateRbzRoomSymbol(upwRoom.AreaPoints, upwRoom.ZMin, upwRoom.ZMax, BuildingRoomColor, isSchema);
                        break;
                    default:
                        // Any room type other than the three handled ones stops the whole loop
                        // with an exception.
                        throw new NotSupportedException();
                }

                if (string.IsNullOrEmpty(vDrawRoomHandle)) continue;

                // Building rooms are keyed by OKS, other rooms by Id.
                var upwRoomId = this.GetRoomId(upwRoom);

                // Existing entries win. A handle or id that is already mapped, for example by a
                // component or by an earlier room with the same OKS, is left as it is.
                if(!this._connectionToComponentIdDict.ContainsKey(vDrawRoomHandle))
                {
                    this._connectionToComponentIdDict.Add(vDrawRoomHandle, upwRoomId);
                }

                if(!this._componentIdToConnectionDict.ContainsKey(upwRoomId))
                {
                    this._componentIdToConnectionDict.Add(upwRoomId, new[] { vDrawRoomHandle });
                }

            }
        }

        /// <summary>
        /// Unknown ids give an empty array, never null.
        /// </summary>
        public string[] GetHandlesFromComponentId(string componentId)
        {
            return this._componentIdToConnectionDict.TryGetValue(componentId, out var result) 
                ? result 
                : Array.Empty<string>();
        }

        /// <summary>
        /// Returns null for handles this service did not record.
        /// </summary>
        public string TryGetComponentIdFromFigureHandle(string figureHandle)
        {
            return this._connectionToComponentIdDict.TryGetValue(figureHandle, out var result) ? result : null;
        }

        /// <summary>
        /// Draws a box around all connection positions, padded by the marker radius, and returns
        /// its handle. Example: connections at x 0 and 1 give minX -0.01 and maxX 1.01, a width of
        /// 1.02. At least one connection is needed, since Min and Max throw on an empty sequence.
        /// </summary>
        private string CreateComponentBox(UpwComponent upwComponent, bool isIsometricView)
        {
            var connections = upwComponent.Connections.ToArray();
            
            var connectionPointRadius = ConnectionPointRadius;

            var minX = connections.Min(c => c.Position.X) - connectionPointRadius;
            var maxX = connections.Max(c => c.Position.X) + connectionPointRadius;
            var minY = connections.Min(c => c.Position.Y) - connectionPointRadius;
            var maxY = connections.Max(c => c.Position.Y) + connectionPointRadius;
            var minZ = connections.Min(c => c.Position.Z) - connectionPointRadius;
            var maxZ = connections.Max(c => c.Position.Z) + connectionPointRadius;

            var boxPoint = new gPoint(minX, minY, minZ);

            vdFigure vdObject;

            if (isIsometricView)
            {
                // The command adds the box itself, so the box is taken as the last entity of the
                // active layout; this relies on nothing else being added in between.
                this._vectorDrawDocument.CommandAction.CmdBox3d(boxPoint, maxX - minX, maxY - minY, maxZ - minZ, 0);
                vdObject = this._vectorDrawDocument.ActionLayout.Entities.Last;
                vdObject.PenColor = new vdColor(Color.Gainsboro, 180);
                vdObject.Update();
            }
            else
            {
                // In the schematic view the box becomes a filled rectangle spanning X by Z. The Y
                // extent is dropped, and the extrusion vector turns the rectangle into the XZ
                // plane.
                var rect = new vdRect(this._vectorDrawDocument, boxPoint, maxX - minX, maxZ - minZ, 0)
                {
                    HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid),
                };
                rect.PenColor = new vdColor(Color.DarkGray, 150);
                rect.ExtrusionVector = new VectorDraw.Geometry.Vector(0, -1, 0);

                this._vectorDrawDocument.Model.Entities.AddItem(rect);
                vdObject = rect;
            }

            return vdObject.Handle.ToStringValue();
        }

        /// <summary>
        /// Draws one marker per connection, coloured by reading the connection's id as a medium
        /// name, and returns the handles in connection order.
        /// </summary>
        private string[] CreateComponentConnections(UpwComponent upwComponent, bool isIsometricView)
        {
            var allConnectionHandles = new List<string>();

            var connections = upwComponent.Connections.ToArray();

            foreach (var connection in connections)
            {
                var vdConnectionPosition = connection.Position.GPoint();
                // The sphere command gets the position after the world-to-user transform, while
                // the schematic circle below takes the world position unchanged.
                var userConnectionPosition = this._vectorDrawDocument.World2UserMatrix.Transform(vdConnectionPosition);

                vdFigure vdObject;

                var penColor = new vdColor(UpwVDrawExtensions.GetMediumColor(connection.Id));

                if (isIsometricView)
                {
                    this._vectorDrawDocument.CommandAction.CmdSphere(userConnectionPosition, ConnectionPointRadius, 10, 10);
                    vdObject = this._vectorDrawDocument.ActionLayout.Entities.Last;
                }

                else
                {
                    var circle = new vdCircle(this._vectorDrawDocument, vdConnectionPosition, ConnectionPointRadius)
                    {
                        HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid) { FillColor = penColor },
                    };
                    circle.ExtrusionVector = new VectorDraw.Geometry.Vector(0, 1, 0);
          
                    this._vectorDrawDocument.Model.Entities.AddItem(circle);
                    vdObject = circle;
                    
                }

                var vectorDrawHandle = vdObject.Handle.ToStringValue();

                // The pen colour is set after the figure exists in both branches, so the sphere
                // and the circle get the same medium colour.
                vdObject.PenColor = penColor;

                allConnectionHandles.Add(vectorDrawHandle);
            }

            return allConnectionHandles.ToArray();
        }

        /// <summary>
        /// Places the label at the mean of the connection positions.
        /// </summary>
        private string CreateComponentText(string text, UpwComponent upwComponent, bool isIsometricView)
        {
            var center = upwComponent.CalculateCenter();

            var vdText = new vdText(this._vectorDrawDocument, text, center, TextHeight);
            if (this._textstyle != null) vdText.Style = this._textstyle;

            if (isIsometricView)
            {
                // Isometric labels keep their default plane and get a fixed rotation; schematic
                // labels are turned into the XZ plane like the boxes.
                vdText.Rotation = -0.39269908169872414;
            }
            else
            {
                vdText.ExtrusionVector = new VectorDraw.Geometry.Vector(0, -1, 0);
            }
           
            vdText.PenColor = TextColor;
           
            this._vectorDrawDocument.Model.Entities.AddItem(vdText);
            return vdText.Handle.ToStringValue();
        }


        /// <summary>
        /// All room outlines go on one layer, which is created on first use and found by name
        /// afterwards.
        /// </summary>
        private string CreatePolygon(vdColor penColor, gPoint[] gPointArray)
        {
            var geometryPoints = new gPoints(gPointArray);
            var vdPolyline = new vdPolyline(this._vectorDrawDocument, new Vertexes(geometryPoints));

            var vdRoomLayer = this._vectorDrawDocument.Layers.FindName("$Rooms$");
            if (vdRoomLayer == null)
            {
                vdRoomLayer = new vdLayer(this._vectorDrawDocument, "$Rooms$");
                this._vectorDrawDocument.Layers.AddItem(vdRoomLayer);
            }

            vdPolyline.PenColor = penColor;
            vdPolyline.Layer = vdRoomLayer;
            
            this._vectorDrawDocument.Model.Entities.AddItem(vdPolyline);
            return vdPolyline.Handle.ToStringValue();
        }

        /// <summary>
        /// In the schema view a building room is drawn as an upright rectangle at y 0, using the X
        /// of the first two area points and the Z range. For example, X 2 and 5 with Z 0 to 3 give
        /// (2,0,0), (2,0,3), (5,0,3), (5,0,0) and back to (2,0,0). Otherwise the room is drawn as
        /// its floor outline at zMin.
        /// </summary>
        private string CreateRbzRoomSymbol(UpwPosition[] areaPoints, double zMin, double zMax, vdColor penColor, bool isSchema)
        {
            gPoint[] gPointArray;

            if (isSchema)
            {
                gPointArray = new gPoint[5];
                gPointArray[0] = new gPoint(areaPoints[0].X, 0, zMin);
                gPointArray[1] = new gPoint(areaPoints[0].X, 0, zMax);
                gPointArray[2] = new gPoint(areaPoints[1].X, 0, zMax);
                gPointArray[3] = new gPoint(areaPoints[1].X, 0, zMin);
                gPointArray[4] = gPointArray[0];
            }
            else
            {
                var points = areaPoints.Select(a => new gPoint(a.X, a.Y, zMin)).ToList();

                // The outline is closed by repeating the first point, unless the last point
                // already lies within 0.05 of it; an empty point list throws at First.
                if (!points.First().AreEqual(points.Last(), 0.05))
                {
                    points.Add(points.First());
                }

                return this.CreatePolygon(penColor, points.ToArray());
            }

            return this.CreatePolygon(penColor, gPointArray);
        }

        /// <summary>
        /// Draws the area points at zMin as given, without adding a closing point.
        /// </summary>
        private string CreateRoomSymbol(UpwPosition[] areaPoints, double zMin, vdColor penColor)
        {
            var gPointArray = areaPoints.Select(a => new gPoint(a.X, a.Y, zMin)).ToArray();

            return this.CreatePolygon(penColor, gPointArray);
        }

        /// <summary>
        /// Draws a component through its symbol definition for the current view. When the block
        /// builder returns nothing, it falls back to markers, a box and a name label.
        /// </summary>
        private void CreateSymbol(UpwComponent upwComponent, bool isIsometricView)
        {
            var upwSymbolDefinition = this.GetSymbolDefinition(upwComponent.SymbolId, isIsometricView ? SymbolKind.IsometricSymbol : SymbolKind.SchemaSymbol);
            var vDrawBlock = VDrawBlockBuilder.Build(upwComponent, upwSymbolDefinition);
            if (vDrawBlock != null)
            {
                // A built block is the only figure recorded for the component.
                this._connectionToComponentIdDict.Add(vDrawBlock.ToStringValue(), upwComponent.Id);
                this._componentIdToConnectionDict.Add(upwComponent.Id, new[] { vDrawBlock.ToStringValue() });
            }
            else
            {
                var connectionHandles = this.CreateComponentConnections(upwComponent, isIsometricView);

                if (connectionHandles.Any())
                {
                    var boxHandle = this.CreateComponentBox(upwComponent, isIsometricView);
                    var textHandle = this.CreateComponentText(upwSymbolDefinition.Name, upwComponent, isIsometricView);

                    // The forward map holds the markers and the box but not the label, so the
                    // label is not among the handles returned for the id. The reverse map below
                    // does include the label, so picking the label still finds the component.
                    this._componentIdToConnectionDict.Add(
                        upwComponent.Id,
                        connectionHandles.Concat(new[] { boxHandle }).ToArray()
                    );

                    foreach (var handle in connectionHandles.Concat(new[] { boxHandle, textHandle }))
                    {
                        this._connectionToComponentIdDict.Add(handle, upwComponent.Id);
                    }
                }
                else
                {
                    // A component without connections cannot get a box, so it stops the drawing
                    // with an exception.
                    throw new Exception($"Cannot create symbol for UpwComponent '{upwComponent}': no connections found");
                }
            }
        }

        private string GetRoomId(UpwRoom upwRoom)
        {
            return upwRoom is UpwBuildingRoom buildingRoom ? buildingRoom.OKS : upwRoom.Id;
        }

        private UpwSymbolDefinition GetSymbolDefinition(string componentId, SymbolKind symbolKind)
        {
            var cacheKey = componentId + "\u0000" + symbolKind;

            if (this._symbolDefinitions.ContainsKey(cacheKey))
            {
                return this._symbolDefinitions[cacheKey];
            }

            var symbolDefinition = new UpwSymbolDefinition(componentId, symbolKind, this._vectorDrawDocument);

            this.DefineSymbol?.Invoke(this, symbolDefinition);

            this._symbolDefinitions.Add(cacheKey, symbolDefinition);

            return this._symbolDefinitions[cacheKey];
        }
    }
}
