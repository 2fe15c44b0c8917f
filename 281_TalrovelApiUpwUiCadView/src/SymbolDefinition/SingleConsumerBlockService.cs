using Talrovel.Api.Upw.Ui.Contracts;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;

/// <summary>
/// Places a consumer with one connection inside its room: the block's connection lies on the component's
/// connection, and the block is turned about the vertical axis so that its Y axis points away from the nearest wall
/// into the room. A connection that lies in no drawn room is left to the next service.
/// </summary>
internal class SingleConsumerBlockService : BlockServiceBase
{
    private const double HeightTolerance = 0.001;
    private readonly RoomMapping[] _roomMappings;

    public SingleConsumerBlockService(RoomMapping[] roomMappings)
    {
        _roomMappings = roomMappings ?? Array.Empty<RoomMapping>();
    }

    public override vdHandle Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition, bool hasPolyFaces)
    {
        var matched = ConsumerBlockPlacement.GetMatchedConnections(upwComponent, symbolDefinition);
        if (matched.Count != 1)
        {
            return null;
        }

        var position = matched[0].UpwConnection.Position;
        var room = _roomMappings.FirstOrDefault(r => r != null && r.UpwRoom.AreaPoints.Length > 2
            && position.Z >= r.FloorHeight - HeightTolerance && position.Z <= r.RoofHeight + HeightTolerance
            && Contains(r.UpwRoom.AreaPoints, position.X, position.Y));
        if (room == null)
        {
            return null;
        }

        var inward = GetInwardNormalOfNearestWall(room.UpwRoom.AreaPoints, position.X, position.Y);
        var matrix = ConsumerBlockPlacement.CreateUprightMatrix(symbolDefinition.SymbolKind);
        // The block's Y axis (angle π/2) is turned onto the inward normal.
        matrix.RotateZMatrix(Math.Atan2(inward.y, inward.x) - Math.PI / 2);
        matrix.TranslateMatrix(position.X, position.Y, position.Z);

        return ConsumerBlockPlacement.Insert(symbolDefinition, matrix, GetPenColor(hasPolyFaces));
    }

    /// <summary>
    /// Even-odd test of the point against the room outline in plan.
    /// </summary>
    private static bool Contains(UpwPosition[] outline, double x, double y)
    {
        var inside = false;
        for (int i = 0, j = outline.Length - 1; i < outline.Length; j = i++)
        {
            if ((outline[i].Y > y) != (outline[j].Y > y)
                && x < (outline[j].X - outline[i].X) * (y - outline[i].Y) / (outline[j].Y - outline[i].Y) + outline[i].X)
            {
                inside = !inside;
            }
        }

        return inside;
    }

    /// <summary>
    /// The unit vector from the nearest outline edge's closest point to the given point, which lies inside.
    /// </summary>
    private static gPoint GetInwardNormalOfNearestWall(UpwPosition[] outline, double x, double y)
    {
        var best = double.MaxValue;
        var normal = new gPoint(0, 1, 0);
        for (int i = 0, j = outline.Length - 1; i < outline.Length; j = i++)
        {
            double ax = outline[j].X, ay = outline[j].Y, dx = outline[i].X - ax, dy = outline[i].Y - ay;
            var lengthSquared = dx * dx + dy * dy;
            if (lengthSquared == 0)
            {
                continue;
            }

            var t = Math.Max(0, Math.Min(1, ((x - ax) * dx + (y - ay) * dy) / lengthSquared));
            double nx = x - (ax + t * dx), ny = y - (ay + t * dy);
            var distance = Math.Sqrt(nx * nx + ny * ny);
            if (distance < best && distance > 0)
            {
                best = distance;
                normal = new gPoint(nx / distance, ny / distance, 0);
            }
        }

        return normal;
    }
}
