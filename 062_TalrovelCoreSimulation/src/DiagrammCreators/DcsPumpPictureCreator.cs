/*
 * Draws a pump diagram onto a Graphics surface or a new bitmap, with pressure difference in hPa on
 * the vertical axis and flow in l/h on the horizontal one. CreateBitmap fills a white background
 * and hands its Graphics to Paint. Paint first derives the axis maxima from the pump's curve data
 * and operating points, then stores scaling values in fields that GetPos reads to turn every value
 * into a pixel. Because GetPos depends on those fields, nothing may be drawn before the scaling
 * step runs, and each Paint call overwrites them. What follows depends on whether a physical pump
 * exists and on its operation mode, and optionally adds a parabolic net line through the current
 * operating point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Talrovel.Material.TechnicalData.Pumpen;


namespace Talrovel.Core.Simulation.DiagrammCreators
{
    public class DcsPumpPictureCreator
    {
        /// <summary>
        /// Source of every drawn value; may be null, in which case Paint only prints a centred
        /// message and leaves all other fields unchanged.
        /// </summary>
        private readonly EingestelltesPumpenProdukt _pump;
        /// <summary>
        /// Upper bound of the pressure axis, recomputed by each Paint call and rounded up to the
        /// next multiple of 100.
        /// </summary>
        private double _maxP;
        /// <summary>
        /// Upper bound of the flow axis, recomputed by each Paint call and rounded up to the next
        /// multiple of 500.
        /// </summary>
        private double _maxV;
        /// <summary>
        /// Plotting rectangle inside the image, leaving margins of 60 px left, 30 px top, 20 px
        /// right and 50 px bottom.
        /// </summary>
        private Rectangle _diagrammArea;
        private SizeF _scale;
        /// <summary>
        /// Pixels per flow unit; together with _factorP this is only valid after Paint has set the
        /// axis maxima.
        /// </summary>
        private double _factorV;
        private double _factorP;

        public DcsPumpPictureCreator(EingestelltesPumpenProdukt pump)
        {
            _pump = pump;
        }

        /// <summary>
        /// Maps a flow/pressure pair to pixels, putting zero pressure on the bottom edge because
        /// screen y grows downward. Example: area (60,30,400,300), _maxV 2000 gives _factorV 0.2,
        /// so v=1000 maps to x=260; _maxP 600 gives _factorP 0.5, so p=300 maps to
        /// y=30+300-150=180. The int casts truncate toward zero.
        /// </summary>
        private Point GetPos( double v, double p)
        {
            int x = _diagrammArea.X + (int) (v*_factorV);
            int y = _diagrammArea.Y + _diagrammArea.Height - (int) (p*_factorP);
            return new Point(x, y);
        }

        /// <summary>
        /// The returned bitmap belongs to the caller and must be disposed by it; only the temporary
        /// Graphics is disposed here.
        /// </summary>
        public Bitmap CreateBitmap( Size size, bool showNetLine)
        {
            var bitmap = new Bitmap(size.Width, size.Height);
            var g = Graphics.FromImage(bitmap);

            g.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
            Paint(g, size, showNetLine);
            g.Dispose();

            return bitmap;
        }

        public void Paint(Graphics g, Size size, bool showNetLine)
        {
            // Without a pump the method stops after drawing the message, so no axes, grid or
            // points appear.
            if(_pump==null)
            {
                var f = new Font("Arial", 8);
                const string text = "Es stehen keine Daten zur Verfügung!";
                var sf = g.MeasureString(text,f);
                g.DrawString(text,f,Brushes.Firebrick, size.Width/2 - sf.Width/2, size.Height/2 - sf.Height/2);
                f.Dispose();
                return;
            }

            // Starting at 1.5 times DeltaP keeps the flat DeltaP line well below the top edge when
            // no higher value is found.
            _maxP = _pump.DeltaP * 1.5;
            // Kept for the flow pass below, which is guarded by the same PhysicalPump check, so it
            // is never read while still null.
            List<IPumpCurveItem> maxLevel = null;
            if (_pump.PhysicalPump != null)
            {
                maxLevel = _pump.PhysicalPump.MaxLevel.DataPoints;
                foreach (var item in maxLevel)
                {
                    if (item.Förderhöhe > _maxP)
                    {
                        _maxP = item.Förderhöhe;
                    }
                }
            }

            if (_pump.TargetOperationPoint.FörderHöheInCm > _maxP)
            {
                _maxP = _pump.TargetOperationPoint.FörderHöheInCm;
            }
            if (_pump.CurrentOperationPoint.FörderHöheInCm > _maxP)
            {
                _maxP = _pump.CurrentOperationPoint.FörderHöheInCm;
            }

            // Truncates to a multiple of 100 and then adds 100, leaving headroom above the largest
            // value: 430 becomes 500, and exactly 500 becomes 600.
            _maxP = (int)(_maxP / 100) * 100 + 100;

            _maxV = 0;
            if (_pump.PhysicalPump != null)
            {
                foreach (var item in maxLevel)
                {
                    if (item.Volumenstrom > _maxV)
                    {
                        _maxV = item.Volumenstrom;
                    }
                }
            }

            if (_pump.TargetOperationPoint.VolumenstromInLiterProH > _maxV)
            {
                _maxV = _pump.TargetOperationPoint.VolumenstromInLiterProH;
            }
            if (_pump.CurrentOperationPoint.VolumenstromInLiterProH > _maxV)
            {
                _maxV = _pump.CurrentOperationPoint.VolumenstromInLiterProH;
            }

            // Same rounding with steps of 500: 1234 becomes 1500. Even with no data the result is
            // 500, so _factorV never divides by zero.
            _maxV = (int)(_maxV / 500) * 500 + 500;

            _diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
            _scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);
            _factorV = _scale.Width / _maxV;
            _factorP = _scale.Height / _maxP;

            var font = new Font("Arial", 8);
            var font2 = new Font("Arial", 10, FontStyle.Italic);
            // The title stays empty without a physical pump, but it is still measured and drawn.
            var title = _pump.PhysicalPump != null? _pump.PhysicalPump.DatanormLink.HerstellerId + " - " + _pump.PhysicalPump.Model : string.Empty;

            var sizeTitle = g.MeasureString(title, font2);
            g.DrawString(title, font2, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - sizeTitle.Width / 2, 6);

            // Aims for roughly one horizontal grid line per 25 px, using integer division of the
            // height. Example: height 300 gives 12 lines, so _maxP 600 yields 50, which the next
            // line rounds to a step of 100.
            var stepv = _maxP / (_diagrammArea.Height / 25);

            stepv = (int)(stepv / 100) * 100 + 100;

            // A non-positive step would never advance the loop.
            if (stepv > 0)
            {
                double step = 0;
                while (step <= _maxP)
                {
                    g.DrawLine(Pens.Silver, GetPos(0, step), GetPos(_maxV, step));
                    string capt = string.Format("{0:0}", step);
                    sizeTitle = g.MeasureString(capt, font);
                    Point p = GetPos(0, step);
                    // Labels are right-aligned 5 px left of the axis and vertically centred on
                    // their grid line.
                    g.DrawString(capt, font, Brushes.Black, p.X - 5 - sizeTitle.Width, p.Y - sizeTitle.Height / 2);
                    step += stepv;
                }
            }

            // The transform is saved so the rotation only affects the vertical axis label.
            Matrix m = g.Transform;

            string s = "Druckdifferenz in hPa";
            var sizeTitle2 = g.MeasureString(s, font2);
            g.RotateTransform(270);
            // After rotating by 270 degrees, screen y equals the negated rotated x and screen x
            // equals the rotated y. The negative x therefore centres the bottom-to-top text on the
            // plotting area's height, 10 px from the left edge.
            g.DrawString(s, font2, Brushes.Black, -_diagrammArea.Y - _diagrammArea.Height / 2 - sizeTitle2.Width / 2, 10);
            g.Transform = m;

            s = "Volumenstrom in l/h";
            sizeTitle2 = g.MeasureString(s, font2);
            g.DrawString(s, font2, Brushes.Black,
                _diagrammArea.X + _diagrammArea.Width / 2 - sizeTitle2.Width / 2, _diagrammArea.Y + _diagrammArea.Height + 30);

            // Vertical grid lines are aimed at about one per 50 px and rounded to a step of 100.
            stepv = _maxV / (_diagrammArea.Width / 50);

            stepv = (int)(stepv / 100) * 100 + 100;

            if (stepv > 0)
            {
                double step = 0;
                while (step <= _maxV)
                {
                    g.DrawLine(Pens.Silver, GetPos(step, 0), GetPos(step, _maxP));
                    string capt = string.Format("{0:0}", step);
                    sizeTitle = g.MeasureString(capt, font);
                    Point p = GetPos(step, 0);
                    g.DrawString(capt, font, Brushes.Black, p.X - sizeTitle.Width / 2, p.Y + 10);
                    step += stepv;
                }
            }

            g.DrawRectangle(Pens.Black, _diagrammArea);

            // Green marks the usable range, red marks curve parts outside the level's flow limits,
            // and black marks the pump's limit curves.
            var pen = new Pen(Brushes.Green, 2);
            var pen2 = new Pen(Brushes.Red, 2);
            var pen3 = new Pen(Brushes.Black, 2);

            // Without a physical pump only a horizontal line at DeltaP is shown, labelled just
            // above it near the left edge.
            if (_pump.PhysicalPump == null)
            {
                g.DrawLine(pen, GetPos(0, _pump.DeltaP), GetPos(_maxV, _pump.DeltaP));

                var f = new Font("Arial", 8, FontStyle.Bold);
                string s1 = string.Format("{0:0} hPa", _pump.DeltaP);
                var ss = g.MeasureString(s1, f);
                var p1 = GetPos(0, _pump.DeltaP);
                int ypos = (int) (p1.Y - ss.Height);
                // Keeps the label inside the plotting area when DeltaP lies near the top.
                if(ypos<_diagrammArea.Y)
                {
                    ypos = _diagrammArea.Y;
                }
                g.DrawString(s1,f, Brushes.Black, _diagrammArea.X + 5, ypos);
                f.Dispose();
            }
            else
            {
                // Only these two modes draw a curve; any other mode leaves the area empty apart
                // from grid and points.
                switch (_pump.PumpOperationMode)
                {
                    case PumpOperationMode.CharacteristicLine:
                        Point start = new Point(0, 0);
                        if (_pump.CurrentLevel != null)
                        {
                            if (_pump.CurrentLevel.DataPoints.Count > 0)
                            {
                                start = GetPos(_pump.CurrentLevel.DataPoints[0].Volumenstrom, _pump.CurrentLevel.DataPoints[0].Förderhöhe);
                                // Each segment between neighbouring data points is compared with
                                // MinVolumenstrom and MaxVolumenstrom. Segments entirely at or
                                // below the minimum, or entirely at or above the maximum, are
                                // drawn red; segments that start at or above the minimum and end
                                // at or below the maximum are drawn green.
                                for (int i = 1; i < _pump.CurrentLevel.DataPoints.Count; i++)
                                {
                                    var end = GetPos(_pump.CurrentLevel.DataPoints[i].Volumenstrom,
                                        _pump.CurrentLevel.DataPoints[i].Förderhöhe);

                                    // cut
                                    if (_pump.CurrentLevel.DataPoints[i].Volumenstrom <= _pump.CurrentLevel.MinVolumenstrom
                                        && _pump.CurrentLevel.DataPoints[i-1].Volumenstrom <= _pump.CurrentLevel.MinVolumenstrom)
                                    {
                                        g.DrawLine(pen2,start,end);
                                    }
                                    if (_pump.CurrentLevel.DataPoints[i].Volumenstrom >= _pump.CurrentLevel.MaxVolumenstrom
                                        && _pump.CurrentLevel.DataPoints[i - 1].Volumenstrom >= _pump.CurrentLevel.MaxVolumenstrom)
                                    {
                                        g.DrawLine(pen2, start, end);
                                    }
                                    if (_pump.CurrentLevel.DataPoints[i].Volumenstrom <= _pump.CurrentLevel.MaxVolumenstrom
                                        && _pump.CurrentLevel.DataPoints[i - 1].Volumenstrom >= _pump.CurrentLevel.MinVolumenstrom)
                                    {
                                        g.DrawLine(pen, start, end);
                                    }
                                    // A segment crossing the minimum is split at the interpolated
                                    // crossing point. Example: points (100,500) and (300,300) with
                                    // minimum 200 give slope -1 and fh_cut 400, so red is drawn up
                                    // to (200,400) and green after it. The strict comparisons
                                    // ensure the two flows differ, so the slope never divides by
                                    // zero.
                                    if (_pump.CurrentLevel.DataPoints[i].Volumenstrom > _pump.CurrentLevel.MinVolumenstrom
                                        && _pump.CurrentLevel.DataPoints[i - 1].Volumenstrom < _pump.CurrentLevel.MinVolumenstrom)
                                    {
                                        double fh = (_pump.CurrentLevel.DataPoints[i].Förderhöhe - _pump.CurrentLevel.DataPoints[i - 1].Förderhöhe) /
                                                    (_pump.CurrentLevel.DataPoints[i].Volumenstrom - _pump.CurrentLevel.DataPoints[i - 1].Volumenstrom);
                                        double fh_cut = _pump.CurrentLevel.DataPoints[i - 1].Förderhöhe + (_pump.CurrentLevel.MinVolumenstrom - _pump.CurrentLevel.DataPoints[i - 1].Volumenstrom) * fh;
                                        var cut = GetPos(_pump.CurrentLevel.MinVolumenstrom, fh_cut);
                                        g.DrawLine(pen2, start, cut);
                                        g.DrawLine(pen, cut, end);
                                    }
                                    // Mirrors the minimum case: green up to the crossing point at
                                    // MaxVolumenstrom, red beyond it.
                                    if (_pump.CurrentLevel.DataPoints[i].Volumenstrom > _pump.CurrentLevel.MaxVolumenstrom
                                        && _pump.CurrentLevel.DataPoints[i - 1].Volumenstrom < _pump.CurrentLevel.MaxVolumenstrom)
                                    {
                                        double fh = (_pump.CurrentLevel.DataPoints[i].Förderhöhe - _pump.CurrentLevel.DataPoints[i - 1].Förderhöhe) /
                                                    (_pump.CurrentLevel.DataPoints[i].Volumenstrom - _pump.CurrentLevel.DataPoints[i - 1].Volumenstrom);
                                        double fh_cut = _pump.CurrentLevel.DataPoints[i-1].Förderhöhe + (_pump.CurrentLevel.MaxVolumenstrom-_pump.CurrentLevel.DataPoints[i-1].Volumenstrom)*fh;
                                        var cut = GetPos(_pump.CurrentLevel.MaxVolumenstrom, fh_cut);
                                        g.DrawLine(pen, start, cut);
                                        g.DrawLine(pen2, cut, end);
                                    }

                                    // Each segment starts where the previous one ended.
                                    start = end;
                                }
                            }
                        }

                        break;

                    case PumpOperationMode.DeltaPConstant:
                        if (_pump.PhysicalPump != null)
                        {
                            // Bereich graphisch darstellen
                            var list = new List<Point>();
                            // The max-level points are added forward and the min-level points
                            // backward, so the polygon outlines the area between both curves. It
                            // is filled with alpha 60 so the grid stays visible.
                            for (int i = 0; i < _pump.PhysicalPump.MaxLevel.DataPoints.Count; i++)
                            {
                                list.Add(GetPos(_pump.PhysicalPump.MaxLevel.DataPoints[i].Volumenstrom,
                                    _pump.PhysicalPump.MaxLevel.DataPoints[i].Förderhöhe));
                            }
                            for (int i = _pump.PhysicalPump.MinLevel.DataPoints.Count-1; i >=0  ; i--)
                            {
                                list.Add(GetPos(_pump.PhysicalPump.MinLevel.DataPoints[i].Volumenstrom,
                                    _pump.PhysicalPump.MinLevel.DataPoints[i].Förderhöhe));
                            }
                            using (var brush = new SolidBrush(Color.FromArgb(60,Color.Firebrick)))
                                g.FillPolygon(brush, list.ToArray());

                            // maximale Kennlinie bei min. Druck zeichnen
                            list.Clear();
                            for (int i = 0; i < _pump.PhysicalPump.MinLevel.DataPoints.Count; i++)
                            {
                                list.Add(GetPos(_pump.PhysicalPump.MinLevel.DataPoints[i].Volumenstrom,
                                    _pump.PhysicalPump.MinLevel.DataPoints[i].Förderhöhe));
                            }
                            g.DrawLines(pen3, list.ToArray());
                            
                            // minimale Kennlinie bei max. Druck zeichnen
                            list.Clear();
                            for (int i = 0; i < _pump.PhysicalPump.MaxLevel.DataPoints.Count; i++)
                            {
                                list.Add(GetPos(_pump.PhysicalPump.MaxLevel.DataPoints[i].Volumenstrom,
                                    _pump.PhysicalPump.MaxLevel.DataPoints[i].Förderhöhe));
                            }

                            g.DrawLines(pen3, list.ToArray());

                            // Geschwindigkeit -> BIS 'DeltaP' einzeichnen!!! Die Punkte findet man in min. Kennlinie
                            // start bis den Punkt, an welchem der DeltaP in der min. Kennlinie kommt, nacheinander zusammenstellen
                            list.Clear();
                            // Takes min-level points while their head is above DeltaP and stops at
                            // the first one at or below it. The following Adds insert the
                            // interpolated points at DeltaP on both curves and then the max-level
                            // points below DeltaP. The green path thus runs down the min curve,
                            // straight across at DeltaP, and down the max curve.
                            for (int i = 0; i < _pump.PhysicalPump.MinLevel.DataPoints.Count && _pump.PhysicalPump.MinLevel.DataPoints[i].Förderhöhe > _pump.DeltaP; i++)
                            {
                                list.Add(GetPos(_pump.PhysicalPump.MinLevel.DataPoints[i].Volumenstrom,
                                    _pump.PhysicalPump.MinLevel.DataPoints[i].Förderhöhe));
                            }

                            list.Add(GetPos(_pump.PhysicalPump.MinLevel.GetVolumenstrom(_pump.DeltaP), _pump.DeltaP));

                            // vom max. bis 'DeltaP' nacheinander zusammenstellen
                            list.Add(GetPos(_pump.PhysicalPump.MaxLevel.GetVolumenstrom(_pump.DeltaP), _pump.DeltaP));
                            for (int i = 0; i < _pump.PhysicalPump.MaxLevel.DataPoints.Count; i++)
                            {
                                if (_pump.PhysicalPump.MaxLevel.DataPoints[i].Förderhöhe < _pump.DeltaP)
                                {
                                    list.Add(GetPos(_pump.PhysicalPump.MaxLevel.DataPoints[i].Volumenstrom,
                                        _pump.PhysicalPump.MaxLevel.DataPoints[i].Förderhöhe));
                                }
                            }

                            // Any exception from DrawLines is swallowed, so the label and
                            // operating points below are still drawn.
                            try
                            {
                                g.DrawLines(pen, list.ToArray());
                            }
                            catch
                            {
                            }
                        }

                        // This label is drawn even when no physical pump is present, positioned
                        // and clamped like the flat-line label above.
                        var ft = new Font("Arial", 8, FontStyle.Bold);
                        string st = string.Format("{0:0} hPa", _pump.DeltaP);
                        var sst = g.MeasureString(st, ft);
                        var pt = GetPos(0, _pump.DeltaP);
                        int ypos = (int)(pt.Y - sst.Height);
                        if (ypos < _diagrammArea.Y)
                        {
                            ypos = _diagrammArea.Y;
                        }
                        g.DrawString(st, ft, Brushes.Black, _diagrammArea.X + 5, ypos);
                        ft.Dispose();

                        break;
                }
            }

            // The net line is the parabola y = (x/V)^2 * (H - delta) + delta through the current
            // operating point (V,H), sampled every 20 l/h. With delta 0 it starts at the origin.
            // Example: V 1000 and H 400 give y=100 at x=500.
            if (showNetLine)
            {
                double delta = 0;
                // Clipping hides the last segment, which may overshoot the area; Save/Restore
                // removes the clip again afterwards.
                var clipState = g.Save();
                g.SetClip(_diagrammArea);
                double x = 0;
                double y = delta;
                var start = GetPos(x, y);
                // The loop ends once either axis maximum is reached. With zero current flow, y
                // stays at delta, so a flat line runs along the bottom until x reaches _maxV.
                while (y < _maxP && x < _maxV)
                {
                    x += 20;
                    if (_pump.CurrentOperationPoint.VolumenstromInLiterProH != 0)
                    {
                        y = System.Math.Pow(x / _pump.CurrentOperationPoint.VolumenstromInLiterProH, 2) * (_pump.CurrentOperationPoint.FörderHöheInCm - delta) + delta;
                    }
                    else
                    {
                        y = delta;
                    }
                    var end = GetPos(x, y);
                    g.DrawLine(Pens.Navy, start, end);
                    start = end;
                }
                g.Restore(clipState);
            }


            // The target point is always marked with a red 6×6 square centred on it; the current
            // point is marked in blue only together with the net line.
            var pos1 = GetPos(_pump.TargetOperationPoint.VolumenstromInLiterProH, _pump.TargetOperationPoint.FörderHöheInCm);
            g.FillRectangle(Brushes.Red, pos1.X - 3, pos1.Y - 3, 6, 6);

            if (showNetLine)
            {
                var pos2 = GetPos(_pump.CurrentOperationPoint.VolumenstromInLiterProH, _pump.CurrentOperationPoint.FörderHöheInCm);
                g.FillRectangle(Brushes.Blue, pos2.X - 3, pos2.Y - 3, 6, 6);
            }

            // All fonts and pens created in this method are disposed here.
            font.Dispose();
            font2.Dispose();
            pen.Dispose();
            pen2.Dispose();
            pen3.Dispose();
        }
    }
}
