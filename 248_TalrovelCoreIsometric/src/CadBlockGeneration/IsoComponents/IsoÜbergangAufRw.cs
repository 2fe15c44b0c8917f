/*
 * Draws a fixed vertical symbol once as a named block definition in the drawing and then adds a
 * reference to it. On first use it builds the geometry downward from y = 0 along x = 0: line
 * segments, a bracket, a cleaning opening, a rectangular part and three circled number labels,
 * with text labels to the right. One running yOffset goes by ref through the builders so that each
 * piece starts where the previous one ended. Later calls find the definition by name and only add
 * a reference. The geometry does not depend on this instance's position.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    class IsoÜbergangAufRw : IsoBase
    {
        /// <summary>
        /// Also the x of every text label and the height above the line end at which the bracket is
        /// drawn.
        /// </summary>
        internal const double FallRohrStützeWidth = 0.15;
        internal const double FallRohrStützeHeight = 0.0375;
        /// <summary>
        /// Also serves as the text height of every label in CreateText.
        /// </summary>
        internal const double ReinigungsÖffnungWidth = 0.06;
        /// <summary>
        /// Also the half-width of the rectangle drawn by CreateProjektübergabeteil.
        /// </summary>
        internal const double ReinigungsÖffnungCircleRadius = 0.05;
        internal const double ProjektübergabeteilWidth = 0.1;
        internal const double ProjektübergabeteilHeight = 0.14;

        /// <summary>
        /// Name under which the shared definition is stored in the drawing.
        /// </summary>
        private const string ÜbergangaufRwBlockName = "$isouebergangaufrw$";

        public IsoÜbergangAufRw(Point3d position) : base(position)
        {
        }

        public override void AddToIsometricCadBlock(CadBlock isometricCadBlock, IDrawing drawing, Vector3d offset)
        {
            var isoUeberganAufRwCadBlock = drawing.Blocks[ÜbergangaufRwBlockName];
            var drawingObjects = new List<CadGraphicObject>();

            // A null lookup means the definition is not in the drawing yet; only then is it built
            // and registered.
            if (isoUeberganAufRwCadBlock is null)
            {
                // Starts at the block origin and only moves downward through the ref calls; the
                // first segment leaves it at -0.3.
                double yOffset = 0;
                var middleLine = CreatMiddleLine(ref yOffset, 0.3);
                drawingObjects.Add(middleLine);

                // Placed 0.15 above the current end, on the first segment at y = -0.15; neither
                // the bracket nor its label moves yOffset.
                var fallRohrstütze = CreateFallRohrstütze(yOffset + FallRohrStützeWidth);
                drawingObjects.AddRange(fallRohrstütze);
                CadGraphicObject selvedexFallrohrstütze = CreateText(yOffset + FallRohrStützeWidth, "SELVEDEX Fallrohrstütze");
                drawingObjects.Add(selvedexFallrohrstütze);
                // Takes yOffset by ref; the following pieces continue from whatever value it
                // leaves.
                var labelCircle = IsoCircledLabel.CreateWipeOutCircleWithLabelCadObjects(ref yOffset, "3");
                drawingObjects.AddRange(labelCircle);
                var middleLine2 = CreatMiddleLine(ref yOffset, 0.075);
                drawingObjects.Add(middleLine2);
                var reinigungsoffnung = CreateReinigungsÖffnung(ref yOffset);
                drawingObjects.AddRange(reinigungsoffnung);
                // The opening spans 0.16 and has its centre 0.08 below its top, so yOffset + 0.08
                // after the call puts this label level with the circle.
                CadGraphicObject selvedexReinigungsoffnung = CreateText(yOffset + 0.08, "SELVEDEX Reinigungsöffnung");
                drawingObjects.Add(selvedexReinigungsoffnung);
                var middleLine3 = CreatMiddleLine(ref yOffset, 0.075);
                drawingObjects.Add(middleLine3);
                var labelCircle2 = IsoCircledLabel.CreateWipeOutCircleWithLabelCadObjects(ref yOffset, "2");
                drawingObjects.AddRange(labelCircle2);
                // Placed 0.075 above where the second label circle left yOffset.
                CadGraphicObject acoÜbergauf = CreateText(yOffset + 0.075, "Übergang auf Grundleitung");
                drawingObjects.Add(acoÜbergauf);
                var middleLine4 = CreatMiddleLine(ref yOffset, 0.075);
                drawingObjects.Add(middleLine4);
                var projektübergabe = CreateProjektübergabeteil(ref yOffset);
                drawingObjects.AddRange(projektübergabe);
                var middleLine5 = CreatMiddleLine(ref yOffset, 0.075);
                drawingObjects.Add(middleLine5);
                var labelCircle3 = IsoCircledLabel.CreateWipeOutCircleWithLabelCadObjects(ref yOffset, "1");
                drawingObjects.AddRange(labelCircle3);
                CadGraphicObject grundleitung = CreateText(yOffset + 0.075, "Grundleitung");
                drawingObjects.Add(grundleitung);

                // The block is filled only after every object has been collected in drawing order.
                isoUeberganAufRwCadBlock = new CadBlock(ÜbergangaufRwBlockName);

                foreach (var drawingObject in drawingObjects)
                {
                    isoUeberganAufRwCadBlock.Add(drawingObject);
                }

                // Registering the block makes the lookup above succeed for every later instance in
                // this drawing.
                drawing.Blocks.Add(isoUeberganAufRwCadBlock);
            }

            // Runs whether the definition was just built or found, so each instance adds exactly
            // one reference at scale 1.0.
            var cadBlockReference = CreateCadBlockReference(isoUeberganAufRwCadBlock, offset, 1.0);
            isometricCadBlock.Add(cadBlockReference);
        }

        /// <summary>
        /// Draws a vertical segment from yOffset down by length and then moves yOffset to its lower
        /// end; for example yOffset 0 with length 0.3 gives a line from 0 to -0.3 and leaves
        /// yOffset at -0.3.
        /// </summary>
        private CadGraphicObject CreatMiddleLine(ref double yOffset, double length)
        {
            var line = new CadLine(new Point3d(0, yOffset, 0), new Point3d(0, yOffset - length, 0))
            {
                Format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType, Talrovel.Core.CadApi.CadFormat.CadLineWeights.LW_50)
            };
            yOffset -= length;
            return line;
        }

        /// <summary>
        /// Left-justified label at x = 0.15, 0.06 high, vertically centred on yPosition; it does
        /// not move any offset.
        /// </summary>
        private CadGraphicObject CreateText(double yPosition, string label)
        {
            var selvedexText = new CadText(label, new Point3d(IsoÜbergangAufRw.FallRohrStützeWidth, yPosition, 0), ReinigungsÖffnungWidth)
            {
                Format = IsoBase.UniversalCadFormat,
                HorizontalAlignment = CadText.HorizontalJustify.Left,
                VerticalAlignment = CadText.VerticalJustify.Center
            };
            return selvedexText;
        }

        /// <summary>
        /// Horizontal bar from x = -0.075 to 0.075 at yOffset, with two legs at x = ±0.0375 hanging
        /// 0.0375 down; yOffset is passed by value, so the caller's position is unchanged.
        /// </summary>
        private CadGraphicObject[] CreateFallRohrstütze(double yOffset)
        {
            var distance = 0.075;
            var height = IsoÜbergangAufRw.FallRohrStützeHeight;

            var hLine = new CadLine(new Point3d(-distance, yOffset, 0), new Point3d(distance, yOffset, 0))
            {
                Format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType, Talrovel.Core.CadApi.CadFormat.CadLineWeights.LW_50)
            };

            var vLine1 = new CadLine(new Point3d(-height, yOffset, 0), new Point3d(-height, yOffset - IsoÜbergangAufRw.FallRohrStützeHeight, 0))
            {
                Format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType, Talrovel.Core.CadApi.CadFormat.CadLineWeights.LW_50)
            };

            var vLine2 = new CadLine(new Point3d(height, yOffset, 0), new Point3d(height, yOffset - IsoÜbergangAufRw.FallRohrStützeHeight, 0))
            {
                Format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType, Talrovel.Core.CadApi.CadFormat.CadLineWeights.LW_50)
            };
            return new CadGraphicObject[] { hLine, vLine1, vLine2 };
        }

        /// <summary>
        /// Top cap 0.06 wide with 0.04 legs, a circle of radius 0.05 centred 0.08 below, small
        /// circles of radius 0.01 at x = ±0.03 on the centre level, and a mirrored bottom cap 0.16
        /// below the top.
        /// </summary>
        private CadGraphicObject[] CreateReinigungsÖffnung(ref double yOffset)
        {
            var center = new Point3d(0, yOffset - 0.08, 0);

            var distance = 0.03;
            var hLineTop = new CadLine(new Point3d(-distance, yOffset, 0), new Point3d(distance, yOffset, 0));
            var vLineLeftTop = new CadLine(new Point3d(-distance, yOffset, 0), new Point3d(-distance, yOffset - 0.04, 0));
            var vLineRightTop = new CadLine(new Point3d(distance, yOffset, 0), new Point3d(distance, yOffset - 0.04, 0));
            var circleCenter = new CadCircle(center, IsoÜbergangAufRw.ReinigungsÖffnungCircleRadius);
            var circleSmallRadius = 0.01;
            var circleSmallLeft = new CadCircle(new Point3d(-distance, yOffset - 0.08, 0), circleSmallRadius);
            var circleSmallRight = new CadCircle(new Point3d(distance, yOffset - 0.08, 0), circleSmallRadius);
            // The bottom cap is built after this move, so it uses the new value, and the caller
            // continues from the bottom edge.
            yOffset -= 0.16;
            var hLineBottom = new CadLine(new Point3d(-distance, yOffset, 0), new Point3d(distance, yOffset, 0));
            var vLineLeftBottom = new CadLine(new Point3d(-distance, yOffset, 0), new Point3d(-distance, yOffset + 0.04, 0));
            var vLineRightBottom = new CadLine(new Point3d(distance, yOffset, 0), new Point3d(distance, yOffset + 0.04, 0));

            var objects = new CadGraphicObject[] { hLineTop, vLineLeftTop, vLineRightTop, circleCenter, circleSmallLeft, circleSmallRight, vLineLeftBottom, vLineRightBottom, hLineBottom };

            // One format instance is assigned to all nine objects.
            var format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType, Talrovel.Core.CadApi.CadFormat.CadLineWeights.LW_50);
            foreach (var carDrawingObject in objects)
            {
                carDrawingObject.Format = format;
            }
            return objects;
        }

        private CadGraphicObject[] CreateProjektübergabeteil(ref double yOffset)
        {
            var radius = IsoÜbergangAufRw.ReinigungsÖffnungCircleRadius;
            var hLineTop = new CadLine(new Point3d(-radius, yOffset, 0), new Point3d(radius, yOffset, 0));
            var hLineOffsetTop = new CadLine(new Point3d(-radius, yOffset - IsoÜbergangAufRw.ProjektübergabeteilWidth, 0), new Point3d(radius, yOffset - IsoÜbergangAufRw.ProjektübergabeteilWidth, 0));
            var ockerHLineOffsetProjectTransferBottom = new CadLine(new Point3d(-radius, yOffset - IsoÜbergangAufRw.ProjektübergabeteilHeight, 0), new Point3d(radius, yOffset - IsoÜbergangAufRw.ProjektübergabeteilHeight, 0));
            var ockerVLineOffsetProjectTransfer1 = new CadLine(new Point3d(-radius, yOffset, 0), new Point3d(-radius, yOffset - IsoÜbergangAufRw.ProjektübergabeteilHeight, 0));
            var ockerVLineOffsetProjectTransfer2 = new CadLine(new Point3d(radius, yOffset, 0), new Point3d(radius, yOffset - IsoÜbergangAufRw.ProjektübergabeteilHeight, 0));
            yOffset -= IsoÜbergangAufRw.ProjektübergabeteilHeight;
            var objects = new CadGraphicObject[] { hLineTop, hLineOffsetTop, ockerHLineOffsetProjectTransferBottom, ockerVLineOffsetProjectTransfer1, ockerVLineOffsetProjectTransfer2 };

            var format = new CadFormat(UniversalCadFormat.Color, UniversalCadFormat.LineType, Talrovel.Core.CadApi.CadFormat.CadLineWeights.LW_50);
            foreach (var carDrawingObject in objects)
            {
                carDrawingObject.Format = format;
            }

            return objects;
        }
    }
}
