/*
 * Draws a chart of pressure loss against length for one flow splitter branch onto a GDI+ surface,
 * either one the caller supplies or a new white bitmap. PaintPressureLine first derives the axis
 * maxima from a rounded-up flow rate and the summed section lengths. It stores them, together with
 * the plot rectangle and the scale factors, in fields, and then draws the title, grids, axis
 * labels and frame. GetPressureLinePos reads those fields to turn a length and pressure pair into
 * pixels, so it only gives sensible points after PaintPressureLine has set them in the same call.
 * The curve adds up valve and section losses along the branch, and a second pass marks each
 * section end with a small square.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Ui.Wpf.Graphics;
using FlowSplitter = Talrovel.Core.Simulation.Symbols.FlowSplitter;

namespace Talrovel.Core.Simulation.DiagrammCreators
{
    public class BranchPictureCreator
    {
        /// <summary>
        /// Branch being charted; when it is null, PaintPressureLine draws only a centred no-data
        /// hint.
        /// </summary>
        private FlowSplitter _branch;

        /// <summary>
        /// Plot rectangle: a 60 px left and 30 px top margin, with 80 px taken from the width and
        /// the height to leave room for the tick and axis labels.
        /// </summary>
        private Rectangle _diagrammArea;

        /// <summary>
        /// Pixels per displayed length unit, set to plot width divided by _maxL on every paint.
        /// </summary>
        private double _factorL;

        /// <summary>
        /// Pixels per displayed pressure unit, set to plot height divided by _maxP on every paint.
        /// </summary>
        private double _factorP;

        /// <summary>
        /// Length axis maximum; larger lengths are clamped to it by GetPressureLinePos.
        /// </summary>
        private double _maxL;

        /// <summary>
        /// Pressure axis maximum; larger pressures are clamped to it by GetPressureLinePos.
        /// </summary>
        private double _maxP;

        /// <summary>
        /// Only the plot area's width and height, used to derive the two factors.
        /// </summary>
        private SizeF _scale;

        public BranchPictureCreator(FlowSplitter branch)
        {
            _branch = branch;
        }

        /// <summary>
        /// The caller owns the bitmap. The Graphics object is disposed here.
        /// </summary>
        public Bitmap CreatePressureLineBitmap(Size size)
        {
            // The bitmap is returned undisposed; only the Graphics is released by the using block.
            var bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics image = Graphics.FromImage(bitmap))
            {
                // A new Bitmap starts out transparent, so the white fill gives the chart an opaque
                // background.
                image.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));

                PaintPressureLine(image, size);
            }

            return bitmap;
        }

        public void PaintPressureLine(Graphics g, Size size)
        {
            // With no branch, the resource hint is centred by subtracting half its measured size
            // from the centre of the requested size, and the method returns before any field is
            // touched.
            if (_branch == null)
            {
                // Hinweis, falls noch kein Aufstellplan geladen wurde
                var f = new Font("Arial", 8);
                string suggestion = Resources.PictureCreator_NoData;
                SizeF displayNP = g.MeasureString(suggestion, font: f);
                g.DrawString(
                    suggestion, f, Brushes.Firebrick, size.Width / 2 - displayNP.Width / 2, size.Height / 2 - displayNP.Height / 2);
                f.Dispose();
                return;
            }

            // The axis flow rate is the branch section's own flow when it is positive; otherwise
            // it is the maximum X of the fitting's characteristic curve.
            Volumenstrom maxVs;
            if (_branch.Section.Vs.InLtrProSek > 0)
            {
                maxVs = _branch.Section.Vs;
            }
            else
            {
                maxVs = _branch.Armatur.Kennlinie.XMax;
            }

            // Truncates the l/h value to one decimal and adds 0.1, so the axis always sits above
            // the flow. Example: 123.47 l/h gives (int)1234.7 = 1234, then 123.4 + 0.1 = 123.5; a
            // flow of zero gives 0.1.
            maxVs = Volumenstrom.FromLtrProH((int)(maxVs.InLtrProH / 0.1) * 0.1 + 0.1);

            // The pressure maximum is the branch's pressure loss at that flow, converted to a
            // plain display number by the pressure-loss globalizer.
            _maxP = System.Math.Max(
                DruckverlustHPaGlobalizer.Global.GetDoubleValue(_branch.GetP(maxVs)),
                DruckverlustHPaGlobalizer.Global.GetDoubleValue(_branch.GetP(maxVs)));
            _maxP = DiagramHelper.GetMaxValue4Value(_maxP);
            // Reset before summing because the field keeps its value from the previous paint.
            _maxL = 0;
            foreach (Section section in _branch.Sections)
            {
                _maxL += LängeMGlobalizer.Global.GetDoubleValue(section.Length);
            }

            _maxL = DiagramHelper.GetMaxValue4Value(_maxL);

            _diagrammArea = new Rectangle((60), (30), size.Width - 80, size.Height - 80);
            _scale = new System.Drawing.SizeF(_diagrammArea.Width, _diagrammArea.Height);
            // Both factors must be computed after the maxima and the area, since every later
            // coordinate goes through them.
            _factorL = _scale.Width / _maxL;
            _factorP = _scale.Height / _maxP;

            var fnt = new Font("Arial", 8);
            var fnt2 = new Font("Arial", 10, FontStyle.Italic);
            // Title contains the branch section's Id and is centred over the plot area, 6 px from
            // the top.
            string title = string.Format(Resources.BranchPictureCreatore_Title, _branch.Section.Id);
            SizeF sizeGraph2 = g.MeasureString(title, font: fnt2);
            g.DrawString(title, fnt2, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - sizeGraph2.Width / 2, 6);

            // Gitternetz horizontal zeichnen
            double gridSize = DiagramHelper.GetGridSize4Value(_maxP);
            // A grid step of zero or less would never advance pos, so the loop is skipped then.
            if (gridSize > 0)
            {
                for (double pos = 0; pos <= _maxP; pos += gridSize)
                {
                    g.DrawLine(Pens.Silver, GetPressureLinePos(0, pos), GetPressureLinePos(_maxL, pos));

                    // Pressure ticks use one decimal, are right-aligned 5 px left of the axis and
                    // are centred vertically on their grid line.
                    string p = $"{pos:0.0}";
                    System.Drawing.SizeF measure = g.MeasureString(p, font: fnt);
                    Point point = GetPressureLinePos(0, pos);
                    g.DrawString(p, fnt, Brushes.Black, point.X - 5 - measure.Width, point.Y - measure.Height / 2);
                }
            }

            // The transform is saved, rotated by 270° so the pressure label reads bottom to top,
            // and restored afterwards so later drawing is unrotated. In the rotated frame, x runs
            // along negative screen y, so -Y - Height/2 - textWidth/2 centres the text along the
            // plot's height, while 10 becomes the screen x offset.
            Matrix matrix = g.Transform;
            string p2 = string.Format(
                Talrovel.Core.Simulation.Properties.Resources.BranchPictureCreator_Pressure, DruckHPaGlobalizer.Global.Unit);
            SizeF size2 = g.MeasureString(p2, font: fnt2);
            g.RotateTransform(270);
            g.DrawString(p2, fnt2, Brushes.Black, -_diagrammArea.Y - (_diagrammArea.Height / 2) - size2.Width / 2, 10);
            g.Transform = matrix;

            // Length axis label is centred 30 px below the plot frame.
            string l = string.Format(
                Talrovel.Core.Simulation.Properties.Resources.BranchPictureCreator_Lenght, LängeMGlobalizer.Global.Unit);
            sizeGraph2 = g.MeasureString(l, font: fnt2);
            g.DrawString(
                l, fnt2, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - sizeGraph2.Width / 2, _diagrammArea.Y + _diagrammArea.Height + 30);

            gridSize = DiagramHelper.GetGridSize4Value(_maxL);

            if (gridSize > 0)
            {
                for (double pos = 0; pos <= _maxL; pos += gridSize)
                {
                    g.DrawLine(Pens.Silver, GetPressureLinePos(pos, 0), GetPressureLinePos(pos, _maxP));

                    // Length ticks are whole numbers, centred horizontally 10 px below the axis.
                    string p = $"{pos:0}";
                    System.Drawing.SizeF measure = g.MeasureString(p, font: fnt);
                    Point point = GetPressureLinePos(pos, 0);
                    g.DrawString(p, fnt, Brushes.Black, point.X - measure.Width / 2, point.Y + 10);
                }
            }

            g.DrawRectangle(Pens.Black, _diagrammArea);

            // White is made transparent so the arrow images do not cover the grid where they are
            // drawn next to valve icons.
            var arrL = ImageResources.Arrow_L;
            arrL.MakeTransparent(Color.White);
            var arrR = ImageResources.Arrow_R;
            arrR.MakeTransparent(Color.White);

            // Clipping to the plot area cuts off valve icons and arrows that reach past the frame;
            // points themselves are already clamped.
            g.Clip = new Region(_diagrammArea);

            // The running length and pressure start at zero, so the curve starts at the
            // bottom-left corner.
            double len = 0;
            DruckVerlust deltaP = DruckVerlust.Zero;
            Point previousPoint = GetPressureLinePos(len, 0);
            foreach (Section sec in _branch.Sections)
            {
                // Each section's segments use its layer colour at 2 px; the pen is disposed at the
                // end of the iteration.
                var pen = new Pen(LayerColorManager.ColorFromLayer(sec.Layer), 2);

                // Verluste durch Ventile berücksichtigen
                if (!sec.SimulationCore.DisableValves)
                {
                    // Each active valve adds its loss without moving the length, which draws a
                    // vertical step at the start of the section.
                    foreach (Valve valve in sec.Valves)
                    {
                        if (valve.Active)
                        {
                            len += 0;
                            deltaP += valve.Druckverlust;
                            Point currentPoint = GetPressureLinePos(len, DruckverlustHPaGlobalizer.Global.GetDoubleValue(deltaP));
                            g.DrawLine(pen, previousPoint, currentPoint);

                            // An icon is drawn only when the valve has both a fitting and an
                            // image; it sits at the step's x and at the middle of the step's
                            // height.
                            if (((BaseValve)valve).Armatur != null && valve.Image != null)
                            {
                                var side = new Point(
                                    currentPoint.X, (currentPoint.Y - previousPoint.Y) / 2 + previousPoint.Y);

                                // The resized copy is disposed after drawing; the arrow bitmaps
                                // are kept for later valves.
                                using (Image img = ImageHelper.GetResizedBitmap(valve.Image))
                                {
                                    // When arrow plus icon would pass the right edge, a
                                    // right-pointing arrow is drawn with the icon to its left;
                                    // otherwise a left-pointing arrow with the icon to its right.
                                    // Example: edge at 400, x 380, arrow 16, icon 24: 420 > 400,
                                    // so the icon goes left.
                                    if (side.X + arrL.Width + img.Size.Width >
                                        _diagrammArea.Left + _diagrammArea.Width)
                                    {
                                        g.DrawImage(arrR, side.X - arrR.Width, side.Y - arrR.Height / 2);
                                        g.DrawImage(img, side.X - arrR.Width - img.Size.Width, side.Y - img.Size.Height / 2);
                                    }
                                    else
                                    {
                                        g.DrawImage(arrL, side.X, side.Y - arrL.Height / 2);
                                        g.DrawImage(img, side.X + arrL.Width, side.Y - img.Size.Height / 2);
                                    }
                                }
                            }

                            previousPoint = currentPoint;
                        }
                    }
                }

                if (!sec.SimulationCore.DisableValves)
                {
                    // Thermal valves are added after the section's plain valves, in the same way
                    // and under the same DisableValves switch.
                    foreach (ThermValve valve in sec.ThermValves)
                    {
                        if (valve.Active)
                        {
                            len += 0;
                            deltaP += valve.Druckverlust;
                            Point currentPoint = GetPressureLinePos(len, DruckverlustHPaGlobalizer.Global.GetDoubleValue(deltaP));
                            g.DrawLine(pen, previousPoint, currentPoint);

                            if (valve.Armatur != null && valve.Image != null)
                            {
                                var side = new Point(
                                    currentPoint.X, (currentPoint.Y - previousPoint.Y) / 2 + previousPoint.Y);

                                using (Image img = ImageHelper.GetResizedBitmap(valve.Image))
                                {
                                    if (side.X + arrL.Width + img.Size.Width >
                                        _diagrammArea.Left + _diagrammArea.Width)
                                    {
                                        g.DrawImage(arrR, side.X - arrR.Width, side.Y - arrR.Height / 2);
                                        g.DrawImage(img, side.X - arrR.Width - img.Size.Width, side.Y - img.Size.Height / 2);
                                    }
                                    else
                                    {
                                        g.DrawImage(arrL, side.X, side.Y - arrL.Height / 2);
                                        g.DrawImage(img, side.X + arrL.Width, side.Y - img.Size.Height / 2);
                                    }
                                }
                            }
                            previousPoint = currentPoint;
                        }
                    }
                }

                // After the valves, the section's length and its RxLz plus PApp are added, drawing
                // a sloped segment to the section end.
                len += LängeMGlobalizer.Global.GetDoubleValue(sec.Length);
                deltaP += sec.RxLz + sec.PApp;
                Point nextPoint = GetPressureLinePos(len, DruckverlustHPaGlobalizer.Global.GetDoubleValue(deltaP));
                g.DrawLine(pen, previousPoint, nextPoint);
                previousPoint = nextPoint;
                pen.Dispose();
            }

            // Second pass starting again from zero: it sums each section's DeltaP and draws a 6×6
            // square centred on each cumulative section end.
            len = 0;
            deltaP = DruckVerlust.Zero;
            foreach (Section sec in _branch.Sections)
            {
                len += LängeMGlobalizer.Global.GetDoubleValue(sec.Length);
                deltaP += sec.DeltaP;
                Point point = GetPressureLinePos(len, DruckverlustHPaGlobalizer.Global.GetDoubleValue(deltaP));
                g.DrawRectangle(Pens.Black, point.X - 3, point.Y - 3, 6, 6);
            }

            // Fonts are released at the end; the no-data path disposes its own font.
            fnt.Dispose();
            fnt2.Dispose();
        }

        /// <summary>
        /// Clamps p to [0, _maxP] and l to [0, _maxL], then maps them into the plot area with y
        /// inverted because screen y grows downward. Example: area (60, 30, 320, 220) with _maxL 50
        /// and _maxP 100 gives factors 6.4 and 2.2; l = 25, p = 40 gives x = 60 + 160 = 220 and y =
        /// 30 + 220 − 88 = 162.
        /// </summary>
        private Point GetPressureLinePos(double l, double p)
        {
            p = System.Math.Min(p, _maxP);
            p = System.Math.Max(p, 0);
            l = System.Math.Min(l, _maxL);
            l = System.Math.Max(l, 0);
            var x = _diagrammArea.X + (int)(l * _factorL);
            var y = _diagrammArea.Y + _diagrammArea.Height - (int)(p * _factorP);
            return new Point(x, y);
        }
    }
}
