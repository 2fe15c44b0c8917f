/*
 * Lays out one or more lines of text around a point as CAD text objects inside an isometric block.
 * The point is either given directly or worked out by the base class from a line's two ends and a
 * percentage. AddToIsometricCadBlock measures the widest line through the drawing and gets the
 * block's total height from the line count. It then stacks the lines downward, shifts every line
 * by the same alignment rule, and adds one left-justified, vertically centred CadText per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    class IsoText : IsoBase
    {
        /// <summary>
        /// Height of each line of text; the line stacking, the width measurement and the static
        /// height calculation all use it.
        /// </summary>
        public const double TextHeight = 0.06;

        /// <summary>
        /// Vertical gap between two neighbouring lines.
        /// </summary>
        private const double Spacing = 0.02;
        /// <summary>
        /// Text style used only when measuring line widths.
        /// </summary>
        private const string StyleId = "DEND_TEXT";

        private readonly double _distance;
        private readonly IsoTextAlignment _textAlignment;
        /// <summary>
        /// A snapshot of the lines taken by ToArray, so later changes to the caller's sequence do
        /// not reach the drawing.
        /// </summary>
        private readonly String[] _textLineArray;

        public double Distance => _distance;

        public IsoTextAlignment Alignment => _textAlignment;

        public IsoText(Point3d position, IEnumerable<String> textLines, IsoTextAlignment textAlignment, double distance = 0) : base(position)
        {
            _textAlignment = textAlignment;
            _distance = distance;
            _textLineArray = textLines.ToArray();
        }

        /// <param name="lineStartPosition">The Start position of the line that this text belongs to</param>
        /// <param name="lineEndPosition">The End position of the line that this text belongs to</param>
        /// <param name="percentageDistance">The distance where the text attaches on the middle line</param>
        /// <param name="textLines">Collection of string lines to be displayed</param>
        /// <param name="textAlignment">Alignment of the text lines</param>
        /// <param name="distance">The distance the text will have in the quadrant of the space defined by <see cref="IsoTextAlignment"/></param>
        public IsoText(Point3d lineStartPosition, Point3d lineEndPosition, double percentageDistance, IEnumerable<String> textLines, IsoTextAlignment textAlignment, double distance = 0)
            : base(lineStartPosition, lineEndPosition, percentageDistance)
        {
            _textAlignment = textAlignment;
            _distance = distance;
            _textLineArray = textLines.ToArray();
        }

        /// <summary>
        /// Wraps the single line in a one-element array; a null string becomes one null entry
        /// rather than an empty list.
        /// </summary>
        public IsoText(Point3d position, string textLine, IsoTextAlignment textAlignment, double distance = 0) : this(position, new[] { textLine }, textAlignment, distance)
        {
        }

        public IsoText(Point3d lineStartPosition, Point3d lineEndPosition, double percentageDistance, string textLine, IsoTextAlignment textAlignment, double distance = 0)
            : this(lineStartPosition, lineEndPosition, percentageDistance, new[] { textLine }, textAlignment, distance) { }

        public override void AddToIsometricCadBlock(CadBlock isometricCadBlock, IDrawing drawing, Vector3d offset)
        {
            int lineCount = _textLineArray.Length;
            // Computed once for all lines, so every line starts at the same x and the column is
            // aligned on its widest line.
            double maxWidth = GetMaximalTextWidth(drawing);
            double totalHeight = GetTotalTextHeight(lineCount);

            for (int i = 0; i < lineCount; i++)
            {
                string text = _textLineArray[i];
                // Half the text height (0.03) is taken off so that the line centres sit
                // symmetrically about Position.Y; with two lines and Y = 0, totalHeight = 0.14,
                // giving centres at 0.04 and -0.04.
                double originY = Position.Y + totalHeight / 2 - 0.03 - i * Spacing - i * TextHeight;
                // Centres the widest line on Position.X; shorter lines share this left edge.
                double originX = Position.X - maxWidth / 2;
                double x, y;

                switch (_textAlignment)
                {
                    case IsoTextAlignment.Center:
                    case IsoTextAlignment.MiddleCenterGrader0:
                        x = originX;
                        y = originY;
                        break;
                    case IsoTextAlignment.Right:
                        // The text starts _distance to the right of the position.
                        x = Position.X + _distance;
                        y = originY;
                        break;
                    case IsoTextAlignment.Left:
                        // The right end of the widest line sits _distance to the left of the
                        // position.
                        x = Position.X - maxWidth - _distance;
                        y = originY;
                        break;
                    case IsoTextAlignment.Bottom:
                        x = originX;
                        // Moves the whole block down so its top edge lands _distance below the
                        // position; with one line and Y = 0, the centre is at -0.03 - _distance.
                        y = originY - totalHeight / 2 - _distance;
                        break;
                    case IsoTextAlignment.Top:
                        x = originX;
                        // Mirror of Bottom: the block's bottom edge lands _distance above the
                        // position.
                        y = originY + totalHeight / 2 + _distance;
                        break;
                    case IsoTextAlignment.MiddleCenterGrader90:
                        // Centred as above, then turned by 90 degrees about the position.
                        x = Position.X - (originY - Position.Y);
                        y = Position.Y + (originX - Position.X);
                        break;
                    default:
                        // None and any undeclared value end up here.
                        throw new NotImplementedException();
                }

                var textPlacementpoint = new Point3d(x, y, Position.Z);

                // The caller's offset is added only after the alignment is worked out, so
                // alignment is always relative to Position, and Z comes from Position.
                var isoText = new CadText(text, textPlacementpoint + new Vector3d(offset.X, offset.Y, offset.Z), TextHeight)
                {
                    Format = UniversalCadFormat,
                    HorizontalAlignment = CadText.HorizontalJustify.Left,
                    VerticalAlignment = CadText.VerticalJustify.Center
                };
                // The insertion point was already turned above; this turns the text object itself.
                if (_textAlignment == IsoTextAlignment.MiddleCenterGrader90)
                    isoText.RotateZ(90);

                isometricCadBlock.Add(isoText);
            }
        }

        public double GetTotalTextHeight()
        {
            return GetTotalTextHeight(_textLineArray.Length);
        }

        public static double GetTotalTextHeight(int textLineCount)
        {
            // Three lines give 3 × 0.06 + 2 × 0.02 = 0.22; zero lines give -0.02.
            return textLineCount * TextHeight + (textLineCount - 1) * Spacing;
        }

        private double GetMaximalTextWidth(IDrawing drawing)
        {
            // Guards the empty case, because Max on an empty sequence throws.
            if (_textLineArray.Length == 0)
                return 0;

            return _textLineArray.Max(t => drawing.GetTextBoundingBox(t, TextHeight, StyleId).Width);
        }
    }
}
