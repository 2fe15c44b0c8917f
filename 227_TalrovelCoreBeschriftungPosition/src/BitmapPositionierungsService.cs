/*
 * Finds the best place for a label box by scoring candidate offsets against a rendered bitmap of
 * the drawing. LoadCadDocument must run first: it builds and renders the bitmap provider and keeps
 * the drawing, and both the scoring and the debug drawing use them. Every ErmittleOptimalePosition
 * overload ends in the one taking a list of offsets, which resets the debug list, stores the
 * preferred point and hands off to BewertePositionen. That method moves the box to each offset,
 * counts covered pixels, prices the result and keeps the cheapest one. The strategy overload sets
 * the shared strategy field only for the length of its call.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BitmapProvider;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Talrovel.Core.Beschriftung.Positionierung
{
    public class BitmapPositionierungsService : IPositionierungsService
    {
        /// <summary>
        /// Strategies searched by name in the overload that takes a strategy id.
        /// </summary>
        private readonly IPositionierungsStrategie[] _positionierungsStrategien;
        /// <summary>
        /// Null until LoadCadDocument runs, so positions can only be scored after that call; Redraw
        /// skips rendering while it is null.
        /// </summary>
        private VectorDrawBitmapProvider BitmapProvider { get; set; }
        public IDrawing CadDocument { get; private set; }

        public PreferredPositions MagneticPositions { get; set; }
        /// <summary>
        /// Set only by the overload that builds its own grid, and cleared at the end of every
        /// scoring run, so the debug drawing outlines a search region only on that path.
        /// </summary>
        private BoundingBox _searchRegion;
        public bool ShowDebugData { get; set; }
        /// <summary>
        /// Read by DefaultKostenFunction and overwritten on every scoring call; null means the cost
        /// gets no distance term.
        /// </summary>
        public Point3d? PreferredPosition { get; set; }

        /// <summary>
        /// One entry per scored candidate of the latest run; recreated at the start of each run and
        /// read by the debug drawing.
        /// </summary>
        private List<PositioningDebugInfo> _debugData;
        /// <summary>
        /// Non-null only inside the strategy overload; while set, its options price each candidate
        /// instead of the passed cost function.
        /// </summary>
        private Strategies.PositionierungsStrategie _positionierungStrategie;

        public BitmapPositionierungsService(Beschriftung.Positionierung.IPositionierungsStrategie[] positionierungsStrategien)
        {
            _positionierungsStrategien = positionierungsStrategien;
            MagneticPositions = new PreferredPositions();
        }

        /// <summary>
        /// Zu Testzwecken gedacht. Hier kann die Positionierungsstrategie vorgegeben werden, welche bereits mit den nicht verschiebbaren Boxen initialisiert werden muss.
        /// </summary>
        /// <param name="positionierungsStrategie"></param>
        /// <returns></returns>
        public Point3d? ErmittleOptimalePosition(BoundingBox zuPositionierendeBox, IPositionierungsStrategie positionierungsStrategie)
        {
            _positionierungStrategie = positionierungsStrategie as Strategies.PositionierungsStrategie;
            var zuPrüfendePositionen = positionierungsStrategie.GetZuPrüfendePositionen();
            try
            {
                return ErmittleOptimalePosition(zuPositionierendeBox, zuPrüfendePositionen, _positionierungStrategie.PreferredPosition, positionierungsStrategie.KostenFunction);
            }
            finally
            {
                // Cleared in finally so a later call without a strategy, or a call after an
                // exception, does not price with this strategy.
                _positionierungStrategie = null;
            }
        }

        public Point3d? ErmittleOptimalePosition(BoundingBox bauteilBoundingBox, BoundingBox zuPositionierendeBox, Point3d fahnenAnfangsPunkt, string positionierungsStrategieId)
        {
            // Single throws unless exactly one strategy's Name, as a string, equals the id; the
            // chosen strategy is then filled with the part box, anchor point and label box before
            // evaluation.
            var strategie = (Strategies.PositionierungsStrategie)_positionierungsStrategien
                               .Single(p => p.Name.ToString() == positionierungsStrategieId);
            strategie.PrepareDataFor(bauteilBoundingBox, fahnenAnfangsPunkt, zuPositionierendeBox);
            return ErmittleOptimalePosition(zuPositionierendeBox, strategie);
        }

        public void Redraw()
        {
            BitmapProvider?.Render();
        }

        public void ClearDebugData()
        {
            // Removes everything on the temporary layer, where AddDebugDataToDrawing puts its
            // outlines and texts; needs LoadCadDocument to have run.
            CadFilter filter = CadDocument.CreateFilter(new[] { "TalrovelTemporaryLayerId" });
            CadDocument.CadObjects.Erase(filter);
        }

        public Point3d? ErmittleOptimalePosition(BoundingBox zuPositionierendeBox,
                                                 BoundingBox searchRegion,
                                                 Point3d? preferredPosition = null,
                                                 Func<Point3d, int, double> KostenFunction = null)
        {
            // Stored so the debug drawing can outline the region.
            this._searchRegion = searchRegion;

            var positionen = GenerierePositionsVarianten(zuPositionierendeBox, searchRegion);
            // An empty grid yields null without touching the bitmap; this happens for a zero-width
            // box or a region narrower or lower than the box.
            if (positionen.Count() == 0) return null;
            // Without a preferred point the region's center is used instead, so the default cost
            // still pulls toward the middle.
            return ErmittleOptimalePosition(zuPositionierendeBox,
                                            positionen,
                                            preferredPosition ?? this._searchRegion.CenterPoint,
                                            KostenFunction);
        }

        public Point3d? ErmittleOptimalePosition(BoundingBox zuPositionierendeBox,
                                                 IEnumerable<Point3d> zuPrüfendePositionen,
                                                 Point3d? preferredPosition = null,
                                                 Func<Point3d, int, double> KostenFunction = null)
        {
            this._debugData = new List<PositioningDebugInfo>();
            // Stored on the instance because DefaultKostenFunction, passed on as a delegate, reads
            // it from there.
            this.PreferredPosition = preferredPosition;

            // The strategy's own search region is passed when the strategy field is set, otherwise
            // null.
            Point3d? result = BewertePositionen(zuPositionierendeBox,
                                                zuPrüfendePositionen,
                                                KostenFunction ?? DefaultKostenFunction,
                                                _positionierungStrategie?.GetSearchRegion());
            return result;
        }

        /// <summary>
        /// Cost is the covered-pixel count plus the distance from the offset to PreferredPosition;
        /// for example, 12 pixels at 3.5 units away gives 15.5, and without a preferred point the
        /// cost is just 12.
        /// </summary>
        public double DefaultKostenFunction(Point3d position, int anzahlVerdeckterPixel)
        {
            double kosten = anzahlVerdeckterPixel;
            if (this.PreferredPosition != null)
            {
                kosten += position.DistanceTo(this.PreferredPosition.Value);
            }
            return kosten;
        }

        /// <summary>
        /// Must come before any scoring or debug call; the provider renders the drawing once here,
        /// and Redraw repeats that render.
        /// </summary>
        public void LoadCadDocument(IDrawing cadDocument)
        {
            BitmapProvider = new VectorDrawBitmapProvider(cadDocument);
            BitmapProvider.Render();
            CadDocument = cadDocument;
        }

        /// <summary>
        /// Builds a grid of box offsets whose step is a fifth of the free space per axis, but at
        /// least 1; a region 12 wide with a box 2 wide gives step 2 and x values from BottomLeft.X
        /// to BottomLeft.X+10, which is six columns.
        /// </summary>
        private IEnumerable<Point3d> GenerierePositionsVarianten(BoundingBox bauteilBox, BoundingBox searchRegion)
        {
            var positionen = new List<Point3d>();
            double deltaX = (searchRegion.Width - bauteilBox.Width) / 5;
            double deltaY = (searchRegion.Height - bauteilBox.Height) / 5;

            const double rasterBreite = 1;
            deltaX = Math.Max(1 / rasterBreite, deltaX);
            deltaY = Math.Max(1 / rasterBreite, deltaY);

            // Wurde keine Zu beschriftende Box gefunden?// deltaX und deltaY < 0 -> keine Positionen gefunden
            if (bauteilBox.Width == 0 || deltaX < 0 || deltaY < 0) return positionen;

            // The upper bound keeps each offset plus the box size within the region's top-right
            // corner.
            var positionMax = searchRegion.TopRight.Subtract(new Vector3d(bauteilBox.Width, bauteilBox.Height, 0));

            for (double y = searchRegion.BottomLeft.Y; y <= positionMax.Y; y += deltaY)
            {
                for (double x = searchRegion.BottomLeft.X; x <= positionMax.X; x += deltaX)
                {
                    positionen.Add(new Point3d(Math.Round(x, 3),
                                               Math.Round(y, 3), 0));
                }
            }

            return positionen;
        }

        /// <summary>
        /// Scores every offset in one bitmap pass and returns the cheapest, or null when there are
        /// no offsets; on equal cost the earlier offset wins, because only a strictly lower cost
        /// replaces the best one.
        /// </summary>
        private Point3d? BewertePositionen(BoundingBox zuPositionierendeBox,
                                           IEnumerable<Point3d> positionen,
                                           Func<Point3d, int, double> KostenFunction,
                                           BoundingBox searchRegion)
        {
            double? minKosten = null;
            Point3d? bestPosition = null;
            // Made into an array once, because the offsets are walked twice: first to size the
            // bitmap, then to score.
            var positions = positionen as Point3d[] ?? positionen.ToArray();

            if (positions.Length == 0)
            {
                return null;
            }

            // The covering box starts as the label box moved to the first offset and grows by the
            // moved corners of every offset, so the bitmap covers all candidate placements.
            var searchRegionAndGroup = zuPositionierendeBox + positions.First().GetAsVector();

            var vectorBl = zuPositionierendeBox.BottomLeft.GetAsVector();
            var vectorTr = zuPositionierendeBox.TopRight.GetAsVector();
            foreach (var p in positions)
            {
                var bottomLeft = p + vectorBl;
                var topRight = p + vectorTr;
                searchRegionAndGroup.Add(bottomLeft);
                searchRegionAndGroup.Add(topRight);
            }

            BitmapProvider.SetBoundingBox(searchRegionAndGroup);

            BitmapProvider.WithFastBitmap(fastBitmap =>
            {
                // Widens the box by 0.05 at both ends of its longer axis; a box 4 wide and 1 high
                // is tested as 4.1 by 1.
                Vector3d deltaBbsBox = zuPositionierendeBox.Width > zuPositionierendeBox.Height ? new Vector3d(0.05, 0, 0) : new Vector3d(0, 0.05, 0);
                foreach (var p in positions)
                {
                    var positionBox = zuPositionierendeBox + p.GetAsVector();
                    var bottomLeft = positionBox.BottomLeft - deltaBbsBox;
                    var topRight = positionBox.TopRight + deltaBbsBox;
                    var positionBoxMitToleranz = new BoundingBox(bottomLeft, topRight);

                    var coveredPixels = BitmapProvider.GetNumberOfCoveredPixels(fastBitmap, positionBoxMitToleranz);
                    double kosten = 0;
                    if (_positionierungStrategie != null)
                    {
                        // With a strategy set, the cost uses the strategy's options, its preferred
                        // point and the moved box's center rather than the raw offset, and the
                        // passed cost function is not called.
                        kosten = _positionierungStrategie.PositionierungsOptionen.BerechneKosten(_positionierungStrategie.PreferredPosition, positionBox.CenterPoint, coveredPixels);
                    }
                    else
                    {
                        kosten = KostenFunction(p, coveredPixels);
                    }

                    // Every candidate is logged, including those that do not become the best.
                    _debugData.Add(new PositioningDebugInfo(p, coveredPixels, kosten));

                    if (minKosten != null && kosten >= minKosten) continue;
                    bestPosition = p;
                    minKosten = kosten;
                }
            });

            // Debug output goes into the drawing itself on the temporary layer and stays there
            // until ClearDebugData.
            if (ShowDebugData && bestPosition != null)
            {
                AddDebugDataToDrawing(zuPositionierendeBox + bestPosition.Value.GetAsVector());
            }

            // Cleared so that a later strategy or list call does not outline an old region.
            this._searchRegion = null;
            return bestPosition;
        }

        /// <summary>
        /// Draws the search region outline when one is set, the outline of the chosen box, and a
        /// cost(pixels) text at each candidate offset; for example, cost 15.53 with 12 pixels shows
        /// 15.5(12).
        /// </summary>
        private void AddDebugDataToDrawing(BoundingBox optimumBox)
        {
            if (_searchRegion != null)
            {
                var searchRegion = _searchRegion.AsPolyLine();
                searchRegion.LayerID = "TalrovelTemporaryLayerId";
                CadDocument.CadObjects.Add(searchRegion, true);
            }

            var optimalA = optimumBox.AsPolyLine();
            optimalA.LayerID = "TalrovelTemporaryLayerId";
            CadDocument.CadObjects.Add(optimalA, true);

            foreach (var debugInfo in _debugData)
            {
                var positionsDebug = new CadText($"{debugInfo.Kosten:0.#}({debugInfo.CoveredPixelCount})",
                                                 debugInfo.Position,
                                                 0.01);
                positionsDebug.LayerID = "TalrovelTemporaryLayerId";
                CadDocument.CadObjects.Add(positionsDebug, true);
            }
        }

        /// <summary>
        /// Read-only record of one scored candidate, used only by the debug drawing.
        /// </summary>
        private class PositioningDebugInfo
        {
            public PositioningDebugInfo(Point3d position, int coveredPixelCount, double kosten)
            {
                Position = position;
                CoveredPixelCount = coveredPixelCount;
                Kosten = kosten;
            }

            public Point3d Position { get; }
            public int CoveredPixelCount { get; }
            public double Kosten { get; }
        }
    }
}
