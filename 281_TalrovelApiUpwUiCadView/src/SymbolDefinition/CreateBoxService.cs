/*
 * Builds a placeholder symbol for a component out of its connection points and adds every entity
 * to the document model. Each connection becomes a sphere in the isometric view or a solid filled
 * circle otherwise, colored by the connection's medium. A box or rectangle then encloses all
 * connections, and the symbol definition's name is placed as text at the component's center. Only
 * the box handle is returned, so the markers and text stay separate entities in the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw.Ui.CadView.Services;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;

internal class CreateBoxService : IComponentPositioningService
{
    /// <summary>
    /// Radius of the connection markers, also used as padding on each side of the bounding box.
    /// </summary>
    private const double ConnectionPointRadius = 0.01;

    private const double TextHeight = 0.05;
    private static readonly vdColor TextColor = new vdColor(System.Drawing.Color.Black);
    private readonly bool _isIsometricView;
    private readonly vdTextstyle _textStyle;
    private readonly vdDocument _vectorDrawDocument;

    public CreateBoxService(vdDocument vectorDrawDocument, bool isIsometricView, vdTextstyle textStyle)
    {
        _vectorDrawDocument = vectorDrawDocument;
        _isIsometricView = isIsometricView;
        _textStyle = textStyle;
    }

    public vdHandle Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition, bool hasPolyFaces)
    {
        return CreateBoxBlock(upwComponent, symbolDefinition);
    }

    private vdHandle CreateBoxBlock(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition)
    {
        vdHandle blockHandle;

        // Connections are created first so an empty component fails here; the Min and Max calls in
        // CreateComponentBox would otherwise throw on an empty sequence.
        var connectionHandles = CreateComponentConnections(upwComponent, _isIsometricView);

        if (!connectionHandles.Any())
            throw new Exception(
                $"Cannot create symbol for UpwComponent '{upwComponent}': no connections found");

        var boxHandle = CreateComponentBox(upwComponent, _isIsometricView);
        var textHandle = CreateComponentText(symbolDefinition.Name, upwComponent, _isIsometricView);

        // Only the box is wrapped; connection and text handles are not part of the returned
        // handle.
        blockHandle = new vdHandle(boxHandle);

        return blockHandle;
    }
    
    private string[] CreateComponentConnections(UpwComponent upwComponent, bool isIsometricView)
    {
        var connectionHandles = new List<string>();
        var connections = upwComponent.Connections.ToArray();
        
        if (_vectorDrawDocument == null) throw new ArgumentNullException(nameof(_vectorDrawDocument));

        foreach (var connection in connections)
        {
            var point = connection.Position.GPoint();
            // CmdSphere works in user coordinates, so the world point is transformed; the 2D
            // circle below takes the untransformed point.
            var transPoint = _vectorDrawDocument.World2UserMatrix.Transform(point);

            vdFigure entity;
            // The same medium color from the connection Id serves as both the circle fill and the
            // pen color.
            var connectionColor = new vdColor(connection!.Id.GetMediumColor());

            if (isIsometricView)
            {
                _vectorDrawDocument.CommandAction.CmdSphere(transPoint, ConnectionPointRadius, 10, 10);
                // The sphere is read back as the last entity of the active layout, which assumes
                // CmdSphere appended it there.
                entity = _vectorDrawDocument.ActionLayout.Entities.Last!;
            }
            else
            {
                // Extrusion along Y puts the circle in the XZ plane, matching the XZ rectangle
                // drawn in CreateComponentBox.
                var circle = new vdCircle(_vectorDrawDocument, point, ConnectionPointRadius)
                {
                    HatchProperties =
                        new vdHatchProperties(VdConstFill.VdFillModeSolid) { FillColor = connectionColor },
                    ExtrusionVector = new Vector(0, 1, 0),
                };

                _vectorDrawDocument.Model.Entities.AddItem(circle);

                entity = circle;
            }

            var shpHandle = entity.Handle.ToStringValue();
            entity.PenColor = connectionColor;

            connectionHandles.Add(shpHandle);
        }

        return connectionHandles.ToArray();
    }

    private string CreateComponentBox(UpwComponent upwComponent, bool isIsometricView)
    {
        var connections = upwComponent.Connections.ToArray();

        var radius = ConnectionPointRadius;
        // Example: connections at x = 0 and x = 0.5 give xMin = -0.01 and xMax = 0.51, a width of
        // 0.52.
        var xMin = connections.Min(c => c.Position.X) - radius;
        var xMax = connections.Max(c => c.Position.X) + radius;
        var yMin = connections.Min(c => c.Position.Y) - radius;
        var yMax = connections.Max(c => c.Position.Y) + radius;
        var zMin = connections.Min(c => c.Position.Z) - radius;
        var zMax = connections.Max(c => c.Position.Z) + radius;

        // The minimum corner is the anchor; the extents below are measured from it.
        var point = new gPoint(xMin, yMin, zMin);

        if (_vectorDrawDocument == null) throw new ArgumentNullException(nameof(_vectorDrawDocument));
        
        vdFigure entity;

        if (isIsometricView)
        {
            _vectorDrawDocument.CommandAction.CmdBox3d(
                point,
                xMax - xMin,
                yMax - yMin,
                zMax - zMin,
                0
            );
            // Like the sphere, the new box is taken as the last entity of the active layout.
            entity = _vectorDrawDocument.ActionLayout.Entities.Last!;

            // Gainsboro with alpha 180 keeps the box translucent so the markers inside stay
            // visible; Update applies the new pen.
            entity.PenColor = new vdColor(System.Drawing.Color.Gainsboro, 180);
            entity.Update();
        }
        else
        {
            // The 2D rectangle uses the X extent as width and the Z extent as height and drops Y;
            // its extrusion of (0, -1, 0) places it in the XZ plane.
            var rect = new vdRect(
                _vectorDrawDocument,
                point,
                xMax - xMin,
                zMax - zMin,
                0
            )
            {
                PenColor = new vdColor(System.Drawing.Color.DarkGray, 150),
                HatchProperties = new vdHatchProperties(VdConstFill.VdFillModeSolid),
                ExtrusionVector = new Vector(0, -1, 0)
            };

            _vectorDrawDocument.Model.Entities.AddItem(rect);

            entity = rect;
        }

        var shpHandle = entity.Handle.ToStringValue();

        return shpHandle;
    }

    private string CreateComponentText(string text, UpwComponent upwComponent, bool isIsometricView)
    {
        var insertPoint = upwComponent.CalculateCenter();

        var vdText = new vdText(_vectorDrawDocument, text, insertPoint, TextHeight);
        // A null style leaves the text on the document's default style.
        if (_textStyle != null) vdText.Style = _textStyle;
        
        if (isIsometricView)
            vdText.Rotation = -Math.PI / 8;
        else
            vdText.ExtrusionVector = new Vector(0, -1, 0);

        vdText.PenColor = TextColor;

        if (_vectorDrawDocument == null) throw new ArgumentNullException(nameof(_vectorDrawDocument));
        
        _vectorDrawDocument.Model.Entities.AddItem(vdText);
        var shpHandle = vdText.Handle.ToStringValue();

        return shpHandle;
    }
}
