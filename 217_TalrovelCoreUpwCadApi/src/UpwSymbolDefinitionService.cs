/*
 * Fills a symbol definition from a library component. The component is looked up by the
 * definition's id, its name is set on the definition, and the graphic that matches the symbol kind
 * is picked. The definition's symbol type is then set, and each graphic element is passed to the
 * matching Add call in the graphic's order. The extension methods convert library points to the
 * interface's point type, and connection heights are added into Z.
 */
using System.Windows.Media.Media3D;

using Talrovel.Api.Upw.Ui.Contracts;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;

using Point3D = Talrovel.Api.Upw.Ui.Contracts.Point3D;

namespace Talrovel.Core.Upw.CadApi;

public class UpwSymbolDefinitionService
{
    private readonly IComponentRepository _componentRepository;

    public UpwSymbolDefinitionService(IComponentRepository componentRepository)
    {
        _componentRepository = componentRepository;
    }

    public void DefineBlock(IUpwSymbolDefinition upwSymbolDefinition)
    {
        IComponent? component = _componentRepository.TryGetComponent(new ComponentId(upwSymbolDefinition.ComponentId));

        if (component == null)
        {
            // An unknown component leaves the definition untouched, and no name is set.
            return;
        }

        upwSymbolDefinition.SetComponentName(component.Name);
        // Schema symbols use the graphic with id "schema"; every other kind uses "3D".
        string grapicId = upwSymbolDefinition.SymbolKind == SymbolKind.Schema ? "schema" : "3D";

        // This is null when the component has no symbol or no graphic with that id, and
        // SingleOrDefault throws if several graphics share the id.
        Graphic? graphic = component.Symbol?.Graphics.SingleOrDefault(g => g.Id == grapicId);
        
        if (graphic == null)
        {
            return;
        }

        // Symbol is non-null here because a graphic was found. Without the "linebreak" flag, any
        // connection count other than one, such as zero or two, gives Vertical; with the flag, or
        // with exactly one connection, the symbol is Standard.
        if (!component.Symbol.Flags.Contains("linebreak") && graphic.Elements.Count(e => e is Connection) != 1)
        {
            upwSymbolDefinition.SetUpwSymbolType(UpwSymbolType.Vertical);
        }
        else
        {
            upwSymbolDefinition.SetUpwSymbolType(UpwSymbolType.Standard);
        }

        foreach (GraphicElement graphicElement in graphic.Elements)
        {
            if (graphicElement is Line line)
            {
                upwSymbolDefinition.AddLine(line.InsertionPoint.ToUpwPoint(), line.EndPoint.ToUpwPoint());
            }

            if (graphicElement is Rectangle rectangle)
            {
                upwSymbolDefinition.AddRectangle(rectangle.InsertionPoint.ToUpwPoint(), rectangle.Width, rectangle.Height);
            }

            if (graphicElement is Circle circle)
            {
                upwSymbolDefinition.AddCircle(circle.InsertionPoint.ToUpwPoint(), circle.Width, circle.Height);
            }

            if (graphicElement is Arc arc)
            {
                upwSymbolDefinition.AddArc(arc.InsertionPoint.ToUpwPoint(), arc.Radius, arc.StartAngle, arc.EndAngle);
            }

            if (graphicElement is Solid solid)
            {
                upwSymbolDefinition.AddSolid(solid.Vertices.ToUpwPoints());
            }

            if (graphicElement is Connection connection)
            {
                upwSymbolDefinition.AddConnection(connection.Id, connection.ToUpwPoint());
            }

            if (graphicElement is Solid3D solid3D)
            {
                upwSymbolDefinition.Add3DObject(new System.Windows.Media.Media3D.Point3D(solid3D.InsertionPoint.X, solid3D.InsertionPoint.Y, solid3D.InsertionPoint.Z).ToUpwPoint(), solid3D.VertexList.ToUpwPoints(), solid3D.FaceList, solid3D.Rotation, solid3D.Scale.ToUpwPoint(), solid3D.ExtrusionVector);
            }
        }
    }
}

internal static class ExtensionMethods
{
    public static Point3D ToUpwPoint(this System.Windows.Media.Media3D.Point3D point)
    {
        return new Point3D(point.X, point.Y, point.Z);
    }

    public static Point3D ToUpwPoint(this Connection connection)
    {
        // Z is the insertion Z plus the geodetic height, so Z 0.5 with height 2 gives 2.5.
        return new Point3D(connection.InsertionPoint.X, connection.InsertionPoint.Y, connection.InsertionPoint.Z + connection.GeodeticHeight);
    }

    public static Point3D[] ToUpwPoints(this System.Windows.Media.Media3D.Point3D[] points)
    {
        return points.Select(p => new Point3D(p.X, p.Y, p.Z)).ToArray();
    }
}
