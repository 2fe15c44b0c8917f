using System.Linq;

namespace Talrovel.Api.Upw
{
    /// <summary>
    /// Tells from the connection positions of a network along which axes it is drawn: a network that
    /// only spreads along X and Z is a schematic (side view), one along X and Y a floor plan.
    /// </summary>
    public class DrawingTypRecognitionService
    {
        private const double Tolerance = 1e-6;

        public DrawingType GetdrawingType(UpwDocument upwDocument)
        {
            var positions = (upwDocument?.Components ?? new UpwComponent[0])
                .SelectMany(c => c.Connections ?? new UpwConnection[0])
                .Select(c => c.Position)
                .Where(p => p != null)
                .ToArray();

            if (positions.Length == 0)
            {
                return DrawingType.NoneDrawigType;
            }

            var x = positions.Max(p => p.X) - positions.Min(p => p.X) > Tolerance;
            var y = positions.Max(p => p.Y) - positions.Min(p => p.Y) > Tolerance;
            var z = positions.Max(p => p.Z) - positions.Min(p => p.Z) > Tolerance;

            if (x && y && z) return DrawingType.XyzDrawingType;
            if (x && y) return DrawingType.XyDrawingType;
            if (x && z) return DrawingType.XzDrawingType;
            if (y && z) return DrawingType.XyzDrawingType;
            if (x) return DrawingType.XDrawingType;
            if (y) return DrawingType.YDrawingType;
            if (z) return DrawingType.ZDrawingType;
            return DrawingType.NoneDrawigType;
        }
    }
}
