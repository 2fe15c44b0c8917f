/*
 * Path point that carries a symbol: the inherited Position is the end position, while the start
 * and symbol positions and the insertion layer are stored alongside; it never has text.
 */
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    public class CntPathSymbol : CntPathPoint
    {
        public CntPathSymbol(Point3d startPosition, Point3d symbolPosition, Point3d endPosition,
            string symbolId, string pipeLayer, string insertionLayer, double rotation = 0)
            : base(endPosition, pipeLayer, symbolId, null, rotation)
        {
            this.StartPosition = startPosition;
            this.SymbolPosition = symbolPosition;
            this.InsertionLayer = insertionLayer;
        }

        public Point3d StartPosition { get; }

        public Point3d SymbolPosition { get; }

        public string InsertionLayer { get; }
    }
}
