/*
 * Rasterizes drawing objects into a boolean grid and counts the set cells inside candidate boxes.
 * The calls must come in order: Render copies the objects into _objects, SetBoundingBox stores
 * _region, and only then can WithFastBitmap size the grid from _region and draw each stored object
 * into it. GetNumberOfCoveredPixels maps box corners through ToPixel with the same _region, so the
 * region must not change between drawing and counting. Lines, polylines and circles are traced as
 * sampled segments, and every other object fills its whole bounding box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.BitmapProvider
{
    /// <summary>
    /// Renders the drawing's objects into a bitmap of a chosen region, so that label positioning can count how
    /// many drawn pixels a candidate box would cover. Render reads the objects; SetBoundingBox chooses the region;
    /// WithFastBitmap draws the region and hands the pixels on.
    /// </summary>
    public class VectorDrawBitmapProvider
    {
        /// <summary>Pixels per drawing unit.</summary>
        public const double PixelsPerUnit = 20;

        private readonly IDrawing _drawing;
        /// <summary>
        /// Starts empty, so WithFastBitmap before the first Render yields an all-false grid; Render
        /// replaces the list rather than adding to it.
        /// </summary>
        private List<CadGraphicObject> _objects = new List<CadGraphicObject>();
        /// <summary>
        /// Origin and size of the grid; ToPixel measures every point from its BottomLeft.
        /// </summary>
        private BoundingBox _region;

        public VectorDrawBitmapProvider(IDrawing drawing)
        {
            _drawing = drawing;
        }

        public void Render()
        {
            _objects = _drawing.CadObjects.GetCadObjects().ToList();
        }

        public void SetBoundingBox(BoundingBox region)
        {
            _region = region;
        }

        public void WithFastBitmap(Action<FastBitmap> action)
        {
            // Size rounds up so a partial pixel at the edge still counts, and is never below 1: a
            // region 2.5 units wide gives 50 columns, one 0.01 wide gives ceil(0.2) = 1.
            int width = Math.Max(1, (int)Math.Ceiling(_region.Width * PixelsPerUnit));
            int height = Math.Max(1, (int)Math.Ceiling(_region.Height * PixelsPerUnit));
            var pixels = new bool[width, height];
            foreach (var cadObject in _objects)
                Draw(cadObject, pixels);
            action(new FastBitmap(pixels));
        }

        public int GetNumberOfCoveredPixels(FastBitmap bitmap, BoundingBox box)
        {
            var (x0, y0) = ToPixel(box.BottomLeft);
            var (x1, y1) = ToPixel(box.TopRight);
            int count = 0;
            // Both corners are inclusive and clamped to the grid: with region origin (10,10), a
            // box from (10.5,10.5) to (11,11) checks columns and rows 10 to 20, which is 121
            // cells.
            for (int x = Math.Max(0, x0); x <= Math.Min(bitmap.Width - 1, x1); x++)
                for (int y = Math.Max(0, y0); y <= Math.Min(bitmap.Height - 1, y1); y++)
                    if (bitmap.IsCovered(x, y))
                        count++;
            return count;
        }

        /// <summary>
        /// Floor rather than truncation sends points just left of or below the region to -1 instead
        /// of 0, so the callers' range checks drop them.
        /// </summary>
        private (int, int) ToPixel(Point3d point) =>
            ((int)Math.Floor((point.X - _region.BottomLeft.X) * PixelsPerUnit), (int)Math.Floor((point.Y - _region.BottomLeft.Y) * PixelsPerUnit));

        private void Draw(CadGraphicObject cadObject, bool[,] pixels)
        {
            switch (cadObject)
            {
                case CadLine line:
                    DrawSegment(line.StartPoint, line.EndPoint, pixels);
                    break;
                case CadPolyLine polyLine:
                    var points = polyLine.GetPoints();
                    // Joins consecutive points only, so fewer than two points draws nothing.
                    for (int i = 1; i < points.Length; i++)
                        DrawSegment(points[i - 1], points[i], pixels);
                    break;
                case CadCircle circle:
                    var center = circle.CircularArc3d.Center;
                    var radius = circle.CircularArc3d.Radius;
                    // About one chord per pixel of circumference, at least 16: radius 1 gives
                    // (int)125.66 = 125 chords, and radius 0.05 gives 16.
                    int steps = Math.Max(16, (int)(2 * Math.PI * radius * PixelsPerUnit));
                    for (int i = 0; i < steps; i++)
                        DrawSegment(center + new Vector3d(Math.Cos(2 * Math.PI * i / steps), Math.Sin(2 * Math.PI * i / steps), 0) * radius,
                                    center + new Vector3d(Math.Cos(2 * Math.PI * (i + 1) / steps), Math.Sin(2 * Math.PI * (i + 1) / steps), 0) * radius, pixels);
                    break;
                default:
                    // texts, blocks and the rest cover their whole box
                    var box = cadObject.GetBoundingBox();
                    var (x0, y0) = ToPixel(box.BottomLeft);
                    var (x1, y1) = ToPixel(box.TopRight);
                    for (int x = Math.Max(0, x0); x <= Math.Min(pixels.GetLength(0) - 1, x1); x++)
                        for (int y = Math.Max(0, y0); y <= Math.Min(pixels.GetLength(1) - 1, y1); y++)
                            pixels[x, y] = true;
                    break;
            }
        }

        private void DrawSegment(Point3d from, Point3d to, bool[,] pixels)
        {
            // Samples roughly every half pixel: a segment 1 unit long gives 40 steps and 41
            // samples, and a zero-length one still marks its single point.
            int steps = Math.Max(1, (int)Math.Ceiling(from.DistanceTo(to) * PixelsPerUnit * 2));
            for (int i = 0; i <= steps; i++)
            {
                var (x, y) = ToPixel(from + (to - from) * ((double)i / steps));
                // Samples outside the grid are skipped, so objects may reach past the region edge.
                if (x >= 0 && y >= 0 && x < pixels.GetLength(0) && y < pixels.GetLength(1))
                    pixels[x, y] = true;
            }
        }
    }

    /// <summary>
    /// The rendered pixels of one region: true where something is drawn.
    /// </summary>
    public class FastBitmap
    {
        private readonly bool[,] _pixels;

        public FastBitmap(bool[,] pixels)
        {
            _pixels = pixels;
        }

        public int Width => _pixels.GetLength(0);
        public int Height => _pixels.GetLength(1);
        public bool IsCovered(int x, int y) => _pixels[x, y];
    }
}
