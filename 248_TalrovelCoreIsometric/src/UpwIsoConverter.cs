/*
 * Turns a plan-view drainage document into a flat isometric one by rebuilding each component with
 * its connection positions transformed. Ids, symbols, medium, data and geoheights pass through
 * unchanged. Each position is first turned in quarter steps to match the viewing direction and
 * then projected onto axes at 30 degrees, with height added to the drawing's Y and Z set to zero.
 */
using System;
using System.Linq;
using Talrovel.Api.Upw;
using Talrovel.Core.Upw.CadApi;

namespace Talrovel.Core.Isometric
{
    public static class UpwIsoConverter
    {
        private static readonly double UnitVectorX = Math.Cos(Math.PI / 6);
        private static readonly double UnitVectorY = Math.Sin(Math.PI / 6);

        public static UpwDocument ConvertToIso(UpwDocument upwDocument, IsoViewingDirection viewingDirection)
        {
            return upwDocument.WithComponents(upwDocument.Components.Select(component => Transform(component, viewingDirection)));
        }

        private static UpwComponent Transform(UpwComponent c, IsoViewingDirection viewingDirection)
        {
            return new UpwComponent(c.Id, c.SymbolId, c.Medium, c.Connections.Select(connection => TransformConnection(connection, viewingDirection)).ToArray(), c.Data);
        }

        private static UpwConnection TransformConnection(UpwConnection c, IsoViewingDirection viewingDirection)
        {
            return new UpwConnection(c.Id, TransformPosition(c.Position, viewingDirection), c.Geoheight);
        }

        public static UpwPosition TransformPosition(UpwPosition p, IsoViewingDirection viewingDirection)
        {
            switch (viewingDirection)
            {
                // SouthEast keeps the plan as it is, NorthWest turns it half round, and SouthWest
                // and NorthEast turn it a quarter turn in opposite senses.
                case IsoViewingDirection.SouthWest: return TransformPosition(-p.Y, +p.X, p.Z);
                case IsoViewingDirection.SouthEast: return TransformPosition(+p.X, p.Y, p.Z);
                case IsoViewingDirection.NorthWest: return TransformPosition(-p.X, -p.Y, p.Z);
                case IsoViewingDirection.NorthEast: return TransformPosition(+p.Y, -p.X, p.Z);
                default: throw new ArgumentOutOfRangeException(nameof(viewingDirection), viewingDirection, null);
            }
        }

        private static UpwPosition TransformPosition(double px, double py, double pz)
        {
            // Example: plan point (1, 0, 2) gives x = 1 × cos 30° ≈ 0.866 and y = (0 − 1) × 0.5 +
            // 2 = 1.5.
            var x = (px + py) * UnitVectorX;
            var y = (py - px) * UnitVectorY + pz;
            var z = 0d;
            return new UpwPosition(x, y, z);
        }
    }
}
