/*
 * Draws a pipe segment as a single lineweight-50 CAD line added directly to the isometric block,
 * without a shared block definition, and takes the segment midpoint as its Position.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    /// <summary>
    /// Stellt eine Linie bzw. ein Rohrsegment im Kontext einer Isometrie grafisch dar..
    /// </summary>
    internal class IsoLine : IsoBase
    {
        public IsoLine(Point3d startPoint, Point3d endPoint) : 
            base(new LineSegment3d(startPoint,endPoint).MidPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Point3d StartPoint { get; }
        public Point3d EndPoint { get; }


        public override void AddToIsometricCadBlock(CadBlock isometricCadBlock,
            Talrovel.Core.CadApi.IDrawing drawing, Vector3d offset)
        {
            // The offset is added to both end points, so the line moves together with the other
            // elements drawn with the same offset.
            var line = new CadLine(StartPoint + offset, EndPoint + offset)
            {
                Format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType,
                    CadLineWeights.LW_50),
            };
            isometricCadBlock.Add(line);
        }
    }
}
