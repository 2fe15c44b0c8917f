using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;

/// <summary>
/// Places a consumer with one connection without regard to rooms: the block keeps its own orientation and its
/// connection is put on the component's connection.
/// </summary>
internal class RoomIgnoredSingleConsumerBlockService : BlockServiceBase
{
    public override vdHandle Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition, bool hasPolyFaces)
    {
        var matched = ConsumerBlockPlacement.GetMatchedConnections(upwComponent, symbolDefinition);
        if (matched.Count != 1)
        {
            return null;
        }

        var position = matched[0].UpwConnection.Position;
        var matrix = ConsumerBlockPlacement.CreateUprightMatrix(symbolDefinition.SymbolKind);
        matrix.TranslateMatrix(position.X, position.Y, position.Z);

        return ConsumerBlockPlacement.Insert(symbolDefinition, matrix, GetPenColor(hasPolyFaces));
    }
}
