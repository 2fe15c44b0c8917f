/*
 * Draws a text label inside a filled, outlined circle. The circle is built once per drawing as a
 * named block definition and then reused through block references. The text is a separate object
 * at each instance's position, because the label differs from one instance to the next. A static
 * helper builds the same circle-and-text group directly and stacks the groups downward by moving a
 * running y offset.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    internal class IsoCircledLabel : IsoBase
    {
        /// <summary>
        /// The diameter is 0.15, which is the step CreateWipeOutCircleWithLabelCadObjects moves
        /// yOffset by, so stacked circles touch without overlapping.
        /// </summary>
        internal const double Radius = 0.075;
        private const double TextSize = 0.06;

        /// <summary>
        /// Every circled label in a drawing shares the block definition stored under this name.
        /// </summary>
        private const string CircledLabelBlockName = "$DendCircledLabel$";
        private readonly string _label;

        public IsoCircledLabel(string label, Point3d position) : base(position)
        {
            _label = label;
        }

        public IsoCircledLabel(string label, Point3d lineStartPosition, Point3d lineEndPosition, double percentageDistance)
            : base(lineStartPosition, lineEndPosition, percentageDistance)
        {
            _label = label;
        }

        public override void AddToIsometricCadBlock(CadBlock isometricCadBlock,
            Talrovel.Core.CadApi.IDrawing drawing, Vector3d offset)
        {
            var circledLabelBlock = drawing.Blocks[CircledLabelBlockName];
            // The definition is built only when the drawing lacks it (the lookup gives null), with
            // the circle centred on the block origin, so the reference's insertion point becomes
            // the circle centre.
            if (circledLabelBlock == null)
            {
                var cadGraphicObjects = CreateWipeOutCircleCadObjects(0);
                circledLabelBlock = new CadBlock(CircledLabelBlockName);
                foreach (var cadGraphicObject in cadGraphicObjects)
                    circledLabelBlock.Add(cadGraphicObject);
                drawing.Blocks.Add(circledLabelBlock);
            }
            // The scale is fixed at 1, so the inherited Scale property does not affect the circle.
            var isoBaseCadBlockReference = CreateCadBlockReference(circledLabelBlock, offset, 1);
            // The text is centred both ways on Position + offset, the same point the circle
            // reference is inserted at.
            var cadLabelObject = CreateWipeOutLabelCadObject(Position + offset, _label);
            isometricCadBlock.Add(isoBaseCadBlockReference);
            isometricCadBlock.Add(cadLabelObject);
        }

        /// <summary>
        /// yOffset is the top edge of the circle: with yOffset 0 the circle and text are centred at
        /// (0, -0.075, 0), and yOffset comes back as -0.15, the bottom edge, ready for the next
        /// label.
        /// </summary>
        public static CadGraphicObject[] CreateWipeOutCircleWithLabelCadObjects(
            ref double yOffset, string label)
        {
            var circleCadObjects = CreateWipeOutCircleCadObjects(yOffset - Radius).ToList();
            var cadLabelObject = CreateWipeOutLabelCadObject(new Point3d(0, yOffset - Radius, 0), label);
            circleCadObjects.Add(cadLabelObject);
            yOffset = yOffset - 0.15;
            return circleCadObjects.ToArray();
        }

        private static CadGraphicObject[] CreateWipeOutCircleCadObjects(double yOffset)
        {
            var pos = new Point3d(0, yOffset, 0);
            // The solid circle in colour-map index 255 comes first in the array and the
            // lineweight-40 outline second, both with the same centre and radius.
            var wipeOutCircle = new CadCircle(pos, Radius)
            {
                Format = new CadFormat(CadColors.FromColorMapIndex(255)),
                LayerID = InnerElementsLayer,
                IsSolid = true
            };
            var outerCircle = new CadCircle(pos, Radius)
            {
                Format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType,
                    CadLineWeights.LW_40),
                LayerID = InnerElementsLayer
            };
            return new CadGraphicObject[] { wipeOutCircle, outerCircle };
        }

        private static CadGraphicObject CreateWipeOutLabelCadObject(Point3d position, string label)
        {
            // The text is centred horizontally and vertically, so position is the middle of the
            // text rather than its baseline start.
            var cadLabelObject = new CadText(label, position, TextSize)
            {
                LayerID = InnerElementsLayer,
                Format = UniversalCadFormat,
                HorizontalAlignment = CadText.HorizontalJustify.Center,
                VerticalAlignment = CadText.VerticalJustify.Center
            };
            return cadLabelObject;
        }
    }
}
