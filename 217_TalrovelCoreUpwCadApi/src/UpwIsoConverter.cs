/*
 * Projects every connection position of a document's components onto a flat isometric plane.
 * Components and connections are rebuilt with their ids, symbol, medium, data and geoheight kept;
 * only positions change.
 */
using Talrovel.Api.Upw;

namespace Talrovel.Core.Upw.CadApi;

public static class UpwIsoConverter
{
    private static readonly double UnitVectorX = Math.Cos(Math.PI / 6.0); // 30° in rad
    private static readonly double UnitVectorY = Math.Sin(Math.PI / 6.0);

    public static UpwDocument ConvertToIso(UpwDocument upwDocument)
    {
        return upwDocument.WithComponents(upwDocument.Components.Select(Transform));
    }

    private static UpwComponent Transform(UpwComponent c)
    {
        var conns = c.Connections.Select(TransformConnection).ToArray();
        return new UpwComponent(c.Id, c.SymbolId, c.Medium, conns, c.Data);
    }

    private static UpwConnection TransformConnection(UpwConnection c)
    {
        return new UpwConnection(c.Id, TransformPosition(c.Position), c.Geoheight);
    }

    /// <summary>
    /// Maps X and Y onto 30° axes and adds Z vertically, setting Z to 0; for example (1, 0, 0)
    /// becomes about (0.866, -0.5, 0) and (0, 0, 2) becomes (0, 2, 0).
    /// </summary>
    public static UpwPosition TransformPosition(UpwPosition p)
    {
        var x = p.X * UnitVectorX + p.Y * UnitVectorX + p.Z * 0;
        var y = p.X * -UnitVectorY + p.Y * UnitVectorY + p.Z * 1;
        var z = 0d;

        return new UpwPosition(x, y, z);
    }
}
