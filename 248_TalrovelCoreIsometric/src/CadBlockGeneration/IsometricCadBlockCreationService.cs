/*
 * Assembles CAD blocks for isometric drawings in two ways. One method draws a set of pipe lines at
 * hard-coded coordinates, with their circled labels, dimension arrows, a component symbol and text
 * blocks. The static method copies any sequence of iso objects into a new block, shifted by an
 * offset. In both, each object writes itself into the shared block through AddToIsometricCadBlock,
 * using the drawing passed in, so the block holds exactly what has been added when it is returned.
 */
using Talrovel.Api.Upw;
using Talrovel.Core.CadApi;
using Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents;
using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric.CadBlockGeneration
{
    public class IsometricCadBlockCreationService
    {
        /// <summary>
        /// Every coordinate, label and text here is a literal. The drawn content depends on no
        /// input except the drawing handed on to each AddToIsometricCadBlock call.
        /// </summary>
        public Core.CadApi.GraphicPrimitives.CadBlock CreateIsometricCadBlock(IDrawing drawing)
        {
            Core.CadApi.GraphicPrimitives.CadBlock isoBlock = new();

            IsoÜbergangAufRw isoÜbergangAufRw = new IsoÜbergangAufRw(new Point3d(0, -0.075, 0));
            isoÜbergangAufRw.AddToIsometricCadBlock(isoBlock, drawing);

            // The lines are built before their annotations because the labels, arrows and texts
            // are anchored on their StartPoint, EndPoint and Position. Moving a line therefore
            // moves its annotations with it.
            IsoLine leitung1 = new IsoLine(new Point3d(0, 0, 0), new Point3d(0, 1.5, 0));
            leitung1.AddToIsometricCadBlock(isoBlock, drawing);

            new IsoCircledLabel("0", leitung1.StartPoint).AddToIsometricCadBlock(isoBlock, drawing);


            // leitung2 starts where leitung1 ends, so the two lines stay joined if leitung1 is
            // changed.
            IsoLine leitung2 = new IsoLine(leitung1.EndPoint, new Point3d(3.6, -0.525, 0));
            leitung2.AddToIsometricCadBlock(isoBlock, drawing);

            // The start of leitung3 lies on leitung2. At about 0.62 of the way along it, x = 3.6 ×
            // 0.62 ≈ 2.233 and y = 1.5 − 2.025 × 0.62 ≈ 0.244. If leitung2's end point changes,
            // this branch detaches unless this literal is updated too.
            IsoLine leitung3 = new IsoLine(new Point3d(2.2328211, 0.2440382, 0), new Point3d(0.6, -0.72, 0));
            leitung3.AddToIsometricCadBlock(isoBlock, drawing);

            // leitung5 continues from the end of leitung3. Its end point also carries the
            // component symbol and the three-line text block.
            IsoLine leitung5 = new IsoLine(leitung3.EndPoint, new Point3d(0.6, -0.2, 0));
            leitung5.AddToIsometricCadBlock(isoBlock, drawing);


            new IsoCircledLabel("12", leitung1.Position).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoDimensionChangedArrow(leitung1.StartPoint, leitung1.EndPoint, 0.1).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoDimensionChangedArrow(leitung1.EndPoint, leitung1.StartPoint, 0.05).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoDimensionChangedArrow(leitung2.StartPoint, leitung2.EndPoint, 0.9).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoComponent("DACHABLAUF", leitung5.EndPoint).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoText(leitung5.EndPoint,
                        new[] { "TF:1.1-1.5", "V=11,65 l/s", "h = 11,00 m" },
                        IsoTextAlignment.Top, 0.25).AddToIsometricCadBlock(isoBlock, drawing);

            new IsoText(leitung1.StartPoint, "63,65 l/s", IsoTextAlignment.Left, 0.15).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoText(leitung1.Position, new[] { "DN 125", "9,60 m" }, IsoTextAlignment.Left, 0.15).AddToIsometricCadBlock(isoBlock, drawing);

            // Each circled label and its text on the same line are given the same start, end and
            // numeric argument (0.3 or 0.7 here), which keeps them paired. Change both together.
            new IsoText(leitung2.StartPoint, leitung2.EndPoint, 0.3, new[] { "DN 150", "5,80 m" }, IsoTextAlignment.Right, 0.2).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoCircledLabel("10", leitung2.StartPoint, leitung2.EndPoint, 0.3).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoText(leitung2.StartPoint, leitung2.EndPoint, 0.7, new[] { "DN 150", "6,00 m" }, IsoTextAlignment.Bottom, 0.1).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoCircledLabel("9", leitung2.StartPoint, leitung2.EndPoint, 0.7).AddToIsometricCadBlock(isoBlock, drawing);

            new IsoCircledLabel("29", leitung3.StartPoint, leitung3.EndPoint, 0.3).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoText(leitung3.StartPoint, leitung3.EndPoint, 0.3, new[] { "DN 70", "3,50 m" }, IsoTextAlignment.Bottom, 0.1).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoCircledLabel("28", leitung3.StartPoint, leitung3.EndPoint, 0.7).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoText(leitung3.StartPoint, leitung3.EndPoint, 0.7, new[] { "DN 50", "3,50 m" }, IsoTextAlignment.Bottom, 0.1).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoDimensionChangedArrow(leitung3.StartPoint, leitung3.EndPoint, 0.5).AddToIsometricCadBlock(isoBlock, drawing);

            new IsoCircledLabel("26", leitung5.StartPoint, leitung5.EndPoint, 0.8).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoText(leitung5.StartPoint, leitung5.EndPoint, 0.8, new[] { "DN 70", "0,40 m" }, IsoTextAlignment.Left, 0.1).AddToIsometricCadBlock(isoBlock, drawing);

            new IsoCircledLabel("27", leitung5.StartPoint, leitung5.EndPoint, 0.3).AddToIsometricCadBlock(isoBlock, drawing);
            new IsoText(leitung5.StartPoint, leitung5.EndPoint, 0.3, new[] { "DN 50", "1,00 m" }, IsoTextAlignment.Left, 0.1).AddToIsometricCadBlock(isoBlock, drawing);

            new IsoDimensionChangedArrow(leitung5.EndPoint, leitung5.StartPoint, 0.45).AddToIsometricCadBlock(isoBlock, drawing);


            return isoBlock;
        }


        /// <summary>
        /// The offset is converted once into a Vector3d and passed to the three-argument overload
        /// of each object. Objects are added in enumeration order, and an empty sequence yields an
        /// empty block.
        /// </summary>
        internal static CadApi.GraphicPrimitives.CadBlock CreateCadBlock(IDrawing drawing, IEnumerable<IsoBase> isoBaseObjects, UpwPosition offset)
        {
            var block = new CadApi.GraphicPrimitives.CadBlock();
            var offsetVector = new Vector3d(offset.X, offset.Y, offset.Z);

            foreach (var obj in isoBaseObjects)
            {
                obj.AddToIsometricCadBlock(block, drawing, offsetVector);
            }

            return block;
        }
    }
}
