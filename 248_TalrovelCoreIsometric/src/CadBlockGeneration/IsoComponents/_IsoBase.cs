/*
 * Provides the base for isometric drawing elements: an insertion position, an optional source line
 * segment, a validated scale and the format and layer settings they share. Subclasses implement
 * AddToIsometricCadBlock and call CreateCadBlockReference to insert their shared block definitions
 * at Position plus the caller's offset. An extension method adds an overload that uses a zero
 * offset.
 */
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using System;
using Teigha.Geometry;

namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    internal abstract class IsoBase
    {
        /// <summary>
        /// This is assigned only by the line-based constructor, so subclasses that read it, such as
        /// the arrow, must be built with that constructor.
        /// </summary>
        protected readonly LineSegment3d LineSegment;
        private double _scale = 1;
        protected const string BlockRefInsertionLayer = "0";
        protected const string InnerElementsLayer = "0";

        protected IsoBase(Point3d position)
        {
            Position = position;
        }

        protected IsoBase(Point3d lineStartPosition, Point3d lineEndPosition, double percentageDistance)
        {
            LineSegment = new LineSegment3d(lineStartPosition, lineEndPosition);
            // Direction is a unit vector, so this is start + (end - start) * percentageDistance:
            // from (0,0,0) to (2,0,0) at 0.25 it gives (0.5,0,0).
            Position = lineStartPosition + LineSegment.Direction * LineSegment.Length * percentageDistance;
        }

        public Point3d Position { get; }

        public abstract void AddToIsometricCadBlock(
            CadBlock isometricCadBlock, Talrovel.Core.CadApi.IDrawing drawing, Vector3d offset);

        protected CadBlockReference CreateCadBlockReference(CadBlock block, Vector3d offset, double scale)
        {
            var cadRef = new CadBlockReference(block, Position + offset, scale)
            {
                Format = UniversalCadFormat,
                LayerID = BlockRefInsertionLayer
            };
            return cadRef;
        }

        public double Scale
        {
            get => _scale;
            set
            {
                // Values below 0.001 are rejected, including zero and negative values; the default
                // is 1.
                if (value < 0.001)
                    throw new ArgumentException("Die Skalierung ist zu klein.");
                _scale = value;
            }
        }

        /// <summary>
        /// This single instance is shared by every subclass and is used for block references, text
        /// and as the colour source of the derived formats.
        /// </summary>
        protected static CadFormat UniversalCadFormat =
            new CadFormat(CadColors.WhiteBlack);
    }

    internal static class IsoBaseExtensions
    {
        private static readonly Vector3d Zero = new Vector3d(0, 0, 0);
        internal static void AddToIsometricCadBlock(this IsoBase isoObject, CadBlock isometricCadBlock,
            Talrovel.Core.CadApi.IDrawing drawing) =>
            isoObject.AddToIsometricCadBlock(isometricCadBlock, drawing, Zero);
    }
}
