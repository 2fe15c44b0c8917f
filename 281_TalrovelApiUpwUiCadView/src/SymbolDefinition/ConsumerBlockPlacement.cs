using Talrovel.Api.Upw.Ui.CadView.Services;
using Talrovel.Api.Upw.Ui.Contracts;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;

/// <summary>
/// What the consumer block services share: the symbol block, kept under the component id with the symbol's first
/// connection at its origin (as TryMatchAllConnectionService keeps it), and its insertion through a matrix.
/// </summary>
internal static class ConsumerBlockPlacement
{
    /// <summary>
    /// The symbol connections that the component also has, by id, in block coordinates.
    /// </summary>
    public static List<(UpwConnection UpwConnection, gPoint BlockPosition)> GetMatchedConnections(
        UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition)
    {
        var result = new List<(UpwConnection, gPoint)>();
        if (symbolDefinition.Connections.Count == 0)
        {
            return result;
        }

        var origin = symbolDefinition.Connections.First().Value;
        foreach (var connection in symbolDefinition.Connections)
        {
            var upwConnection = upwComponent.Connections.FirstOrDefault(c => c.Id == connection.Key);
            if (upwConnection != null)
            {
                result.Add((upwConnection, new gPoint(connection.Value.X - origin.X, connection.Value.Y - origin.Y,
                    connection.Value.Z - origin.Z)));
            }
        }

        return result;
    }

    /// <summary>
    /// A new matrix that stands a two-dimensional symbol upright, as the connection matching does.
    /// </summary>
    public static Matrix CreateUprightMatrix(SymbolKind symbolKind)
    {
        var matrix = new Matrix();
        if (symbolKind == SymbolKind.TwoDim)
        {
            matrix.RotateAboutAxis(new Vector(1, 0, 0), Math.PI / 2);
        }

        return matrix;
    }

    /// <summary>
    /// Inserts the symbol block transformed by matrix; null when the symbol has no geometry or no type.
    /// </summary>
    public static vdHandle Insert(UpwSymbolDefinition symbolDefinition, Matrix matrix, vdColor penColor)
    {
        var document = symbolDefinition.VdDocument;
        vdBlock block = document.Blocks.FindName(symbolDefinition.ComponentId);
        if (block == null)
        {
            if (!symbolDefinition.Curves.Any() || symbolDefinition.UpwSymbolType == UpwSymbolType.Unknown)
            {
                return null;
            }

            var origin = symbolDefinition.Connections.First().Value.ToVDrawPoint();
            var translationMatrix = new Matrix();
            translationMatrix.TranslateMatrix(new gPoint(-origin.x, -origin.y, -origin.z));
            block = document.Blocks.Add(symbolDefinition.ComponentId);
            foreach (vdFigure curve in symbolDefinition.Curves)
            {
                var transformedCurve = (vdFigure)curve.Clone(document);
                transformedCurve.Transformby(translationMatrix);
                transformedCurve.PenColor.ByBlock = true;
                transformedCurve.LineWeight = VdConstLineWeight.LW_BYBLOCK;
                block.Entities.Add(transformedCurve);
            }
        }

        var symbolBlock = new vdInsert(document, block, new gPoint(), 0, 1, 1, 1) { PenColor = penColor };
        symbolBlock.Transformby(matrix);
        document.Model.Entities.Add(symbolBlock);
        return symbolBlock.Handle;
    }
}
