using Talrovel.Api.Upw.Ui.CadView.Services;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;

/// <summary>
/// Places a consumer with several connections (a mixing tap with cold and hot water, for example) whose symbol
/// connections do not lie exactly on the component's: the unscaled block is centred between the matched
/// connections and turned about the vertical axis so that its first two connections run the way the component's
/// do. Needs at least two matched connections.
/// </summary>
internal class MixedConsumerBlockService : BlockServiceBase
{
    public override vdHandle Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition, bool hasPolyFaces)
    {
        var matched = ConsumerBlockPlacement.GetMatchedConnections(upwComponent, symbolDefinition);
        if (matched.Count < 2)
        {
            return null;
        }

        var matrix = ConsumerBlockPlacement.CreateUprightMatrix(symbolDefinition.SymbolKind);
        var blockPoints = matched.Select(m => matrix.Transform(new gPoint(m.BlockPosition.x, m.BlockPosition.y, m.BlockPosition.z))).ToArray();
        var upwPoints = matched.Select(m => m.UpwConnection.Position.GPoint()).ToArray();

        var blockAngle = Math.Atan2(blockPoints[1].y - blockPoints[0].y, blockPoints[1].x - blockPoints[0].x);
        var upwAngle = Math.Atan2(upwPoints[1].y - upwPoints[0].y, upwPoints[1].x - upwPoints[0].x);
        matrix.RotateZMatrix(upwAngle - blockAngle);

        var blockCenter = Center(matched.Select(m => matrix.Transform(new gPoint(m.BlockPosition.x, m.BlockPosition.y, m.BlockPosition.z))));
        var upwCenter = Center(upwPoints);
        matrix.TranslateMatrix(upwCenter.x - blockCenter.x, upwCenter.y - blockCenter.y, upwCenter.z - blockCenter.z);

        return ConsumerBlockPlacement.Insert(symbolDefinition, matrix, GetPenColor(hasPolyFaces));
    }

    private static gPoint Center(IEnumerable<gPoint> points)
    {
        var list = points.ToList();
        return new gPoint(list.Average(p => p.x), list.Average(p => p.y), list.Average(p => p.z));
    }
}
