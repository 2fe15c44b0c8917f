/*
 * Draws a temperature-over-length diagram for one flow-splitter branch into a GDI+ surface, either
 * into a new white bitmap or onto a caller-supplied Graphics. PaintThermLine first derives the
 * axis ranges and pixel factors from the branch's sections and stores them in fields. The
 * GetThermLinePos helper reads those fields, so they must be set before any point is mapped. It
 * then draws the boiler's target band, the grid, the axis labels, the per-section temperature
 * curve and the section-end markers. If the branch has no boiler or no simulation result, a
 * centered "no data" text is drawn instead.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Core.Simulation.Symbols;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Talrovel.Core.Simulation.DiagrammCreators
{
    public class DcsBranchTempPictureCreator
    {
        #region "Fields"
        /// <summary>
        /// Branch whose sections supply the lengths, the temperature curves and the boiler; it is
        /// fixed by the constructor.
        /// </summary>
        private FlowSplitter _branch;
        /// <summary>
        /// Plot rectangle in pixels; the margins left around it hold the title, the tick labels and
        /// the axis captions.
        /// </summary>
        private Rectangle _diagrammArea;
        /// <summary>
        /// Pixels per unit of length and per degree; both are recomputed on every paint.
        /// </summary>
        private double _factorL;
        private double _factorT;
        private double _maxL;
        private double _maxT;
        private double _minT;
        private SizeF _scale;
        #endregion
        #region "Constructors"
        public DcsBranchTempPictureCreator(FlowSplitter branch)
        {
            _branch = branch;
        }
        #endregion
        #region "Methods"
        public Bitmap CreateThermLineBitmap(Size size)
        {
            Bitmap thermLineBmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(thermLineBmp))
            {
                g.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
                PaintThermLine(g, size);
            }
            return thermLineBmp;
        }
        public void PaintThermLine(Graphics g, Size size)
        {
            // Shows the placeholder when the branch or its boiler is missing, or when the core has
            // neither finished nor is currently running a simulation.
            if (_branch == null || _branch.Section.Boiler == null || (!_branch.Section.SimulationCore.IsSimulated && !_branch.Section.SimulationCore.SimulationRunning))
            {
                // Noch nicht simuliert!
                Font normalFont = new Font("Arial", 8);
                String s = Resources.PictureCreator_NoData;
                SizeF SFont = g.MeasureString(s, normalFont);
                g.DrawString(s, normalFont, Brushes.Firebrick, (size.Width / 2) - (SFont.Width / 2), (size.Height / 2) - (SFont.Height / 2));
                normalFont.Dispose();
            }
            else
            {
                // The lowest outlet and the highest inlet temperature bound the curve; they are
                // swapped if the branch heats instead of cools.
                Temperatur minTemp = _branch.Sections.Min(s => s.OutputTemperature);
                Temperatur maxTemp = _branch.Sections.Max(s => s.Eingangstemperatur);
                if (minTemp > maxTemp)
                {
                    Temperatur h = maxTemp;
                    maxTemp = minTemp;
                    minTemp = h;
                }
                _minT = TemperaturGlobalizer.Global.GetDoubleValue(minTemp);
                // Rounds down to a multiple of 5 and then subtracts 4, e.g. 57.3 gives 55 and then
                // 51, so the lowest point sits slightly above the bottom edge.
                _minT = ((int)(_minT / 5)) * 5 - 4;
                _maxT = TemperaturGlobalizer.Global.GetDoubleValue(maxTemp);
                // Uses the still unclamped minimum, so clamping _minT to 0 below widens the span
                // rather than shifting it.
                _maxT = DiagramHelper.GetMaxValue4Value(_maxT - _minT) + _minT + 4;
                _maxL = 0;
                foreach (Section s in _branch.Sections)
                {
                    // The length axis covers the sum of all section lengths in the display unit.
                    _maxL += LängeMGlobalizer.Global.GetDoubleValue(s.Length);
                }
                if (_minT < 0)
                    _minT = 0;
                _maxL = DiagramHelper.GetMaxValue4Value(_maxL);
                // Leaves 60 px on the left, 30 px at the top, 20 px on the right and 50 px at the
                // bottom.
                _diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
                _scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);
                _factorL = _scale.Width / _maxL;
                _factorT = _scale.Height / (_maxT - _minT);
                Font normalFont = new Font("Arial", 8);
                Font titleFont = new Font("Arial", 10, FontStyle.Italic);
                String title = Resources.DCSBranchTempPictureCreator_Title;
                SizeF SFont = g.MeasureString(title, titleFont);
                g.DrawString(title, titleFont, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width / 2) - (SFont.Width / 2), 6);


                // Outside disinfection the green band covers the boiler's allowed outlet range,
                // clipped to the axis range.
                if (!(_branch.Section.Boiler.Mode == SimulationMode.Disinfect))
                {
                    (double minOutput, double maxOutput) = GetBoilerMinMaxTemps(_branch.Section.Boiler);
                    // Takes the top-left corner from the larger temperature and the bottom-right
                    // corner from the smaller one, so the rectangle size stays positive.
                    Point boilerMinPoint = GetThermLinePos(0, Math.Min(_maxT, maxOutput));
                    Point boilerMaxPoint = GetThermLinePos(_maxL, Math.Max(_minT, minOutput));
                    Rectangle boilerMinMaxTempsRect = new Rectangle(boilerMinPoint, new Size(boilerMaxPoint.X - boilerMinPoint.X, boilerMaxPoint.Y - boilerMinPoint.Y));
                    g.FillRectangle(Brushes.LightGreen, boilerMinMaxTempsRect);
                }
                else
                {
                    Point boilerMinPoint = GetThermLinePos(0, _maxT);
                    // In disinfection mode the band runs from 70 degrees, or from the axis minimum
                    // if that is higher, up to the top of the axis.
                    Point boilerMaxPoint = GetThermLinePos(_maxL, Math.Max(70.0, _minT));

                    Rectangle boilerMinMaxTempsRect = new Rectangle(boilerMinPoint, new Size(boilerMaxPoint.X - boilerMinPoint.X, boilerMaxPoint.Y - boilerMinPoint.Y));
                    g.FillRectangle(Brushes.LightGreen, boilerMinMaxTempsRect);
                }

                double cnt = DiagramHelper.GetGridSize4Value(_maxT - _minT);
                // A non-positive step would never advance the loop, so no grid is drawn in that
                // case.
                if (cnt > 0)
                {
                    for (double i = _minT; i <= _maxT; i += cnt)
                    {
                        g.DrawLine(Pens.Silver, GetThermLinePos(0, i), GetThermLinePos(_maxL, i));
                        String zh = String.Format("{0:0}", i);
                        SFont = g.MeasureString(zh, normalFont);
                        Point zp = GetThermLinePos(0, i);
                        g.DrawString(zh, normalFont, Brushes.Black, zp.X - 5 - SFont.Width, zp.Y - (SFont.Height / 2));
                    }
                }
                // Saves the transform so the rotation applied for the vertical caption can be
                // undone before anything else is drawn.
                Matrix graphicsTrafo = g.Transform;
                String th = String.Format(Resources.DCSBranchTempPictureCreator_Temp, TemperaturGlobalizer.Global.Unit);
                SFont = g.MeasureString(th, titleFont);
                // After the 270 degree rotation, the negated vertical center of the plot becomes
                // the x coordinate, which centers the text along the temperature axis near the
                // left edge.
                g.RotateTransform(270);
                g.DrawString(th, titleFont, Brushes.Black,
                    -_diagrammArea.Y - (_diagrammArea.Height / 2) - (SFont.Width / 2), 10);
                g.Transform = graphicsTrafo;
                String lh = String.Format(Resources.DCSBranchTempPictureCreator_Length, LängeMGlobalizer.Global.Unit);
                SFont = g.MeasureString(lh, titleFont);
                g.DrawString(lh, titleFont, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width / 2) - (SFont.Width / 2), _diagrammArea.Y + _diagrammArea.Height + 30);
                cnt = DiagramHelper.GetGridSize4Value(_maxL);
                if (cnt > 0)
                {
                    for (double i = 0; i <= _maxL; i += cnt)
                    {
                        g.DrawLine(Pens.Silver, GetThermLinePos(i, _minT), GetThermLinePos(i, _maxT));
                        String zh = String.Format("{0:0}", i);
                        SFont = g.MeasureString(zh, normalFont);
                        Point zp = GetThermLinePos(i, _minT);
                        g.DrawString(zh, normalFont, Brushes.Black, zp.X - (SFont.Width / 2), zp.Y + 10);
                    }
                }
                g.DrawRectangle(Pens.Black, _diagrammArea);
                // Clipping keeps curve segments that leave the axis range inside the plot frame.
                g.SetClip(_diagrammArea);
                double x = 0;
                // The curve starts at the first section's inlet temperature at length 0.
                Point lastPoint = GetThermLinePos(x, TemperaturGlobalizer.Global.GetDoubleValue(_branch.Sections.First().Eingangstemperatur));
                // The boiler outlet minus its allowed drop is the threshold below which a section
                // end is flagged.
                double minTemp2 = TemperaturGlobalizer.Global.GetDoubleValue(_branch.Section.Boiler.OutputTemperature - _branch.Section.Boiler.MaxTempDiff);
                ImageResources.Arrow_T.MakeTransparent(Color.White);
                foreach (Section section in _branch.Sections)
                {
                    foreach (var pp in section.TempLine)
                    {
                        // TempLine keys are positions within the section, so they are offset by
                        // the summed length of the preceding sections.
                        Point p = GetThermLinePos(x + LängeMGlobalizer.Global.GetDoubleValue(pp.Key), TemperaturGlobalizer.Global.GetDoubleValue(pp.Value));
                        Pen pen = new Pen(LayerColorManager.ColorFromLayer(section.Layer), 2);
                        // A section with an inliner gets a wide silver underlay beneath its
                        // colored line.
                        if (section.Inliner != null)
                        {
                            using (Pen silverPen = new Pen(Color.Silver, 10))
                                g.DrawLine(silverPen, lastPoint, p);
                        }
                        g.DrawLine(pen, lastPoint, p);
                        pen.Dispose();
                        lastPoint = p;
                    }
                    x += LängeMGlobalizer.Global.GetDoubleValue(section.Length);
                }
                x = 0;

                // Marks the end of each section with a 6 px square at its outlet temperature.
                foreach (Section section in _branch.Sections)
                {
                    x += LängeMGlobalizer.Global.GetDoubleValue(section.Length);
                    Point p = GetThermLinePos(x, TemperaturGlobalizer.Global.GetDoubleValue(section.OutputTemperature));
                    Pen pen = null;
                    // Flags the marker red only outside disinfection and only when the outlet is
                    // below the threshold.
                    if (TemperaturGlobalizer.Global.GetDoubleValue(section.OutputTemperature) < minTemp2 && _branch.Section.Boiler.Mode != SimulationMode.Disinfect)
                    {
                        pen = Pens.Firebrick;
                    }
                    else
                    {
                        pen = Pens.Black;
                    }
                    g.DrawRectangle(pen, p.X - 3, p.Y - 3, 6, 6);
                }
                normalFont.Dispose();
                titleFont.Dispose();
            }
        }
        #endregion
        #region "Private methods"
        /// <summary>
        /// Always reads the branch's own boiler rather than the argument. The return puts the
        /// smaller value first, e.g. an output of 60 with a drop of 10 yields (50, 60).
        /// </summary>
        private Tuple<double, double> GetBoilerMinMaxTemps(Boiler boiler)
        {
            double minOutput = TemperaturGlobalizer.Global.GetDoubleValue(_branch.Section.Boiler.OutputTemperature);
            double maxOutput = TemperaturGlobalizer.Global.GetDoubleValue(_branch.Section.Boiler.OutputTemperature - _branch.Section.Boiler.MaxTempDiff);
            if (minOutput < maxOutput)
            {
                double h = minOutput;
                minOutput = maxOutput;
                maxOutput = h;
            }
            return Tuple.Create(maxOutput, minOutput);
        }
        /// <summary>
        /// Maps a length and a temperature to pixels, with temperature growing upward from the
        /// bottom of the plot.
        /// </summary>
        private Point GetThermLinePos(double l, double t)
        {
            int x = _diagrammArea.X + ((int)(l * _factorL));
            // Example: with Y 30, height 220, _minT 51 and _factorT 11, a temperature of 61 maps
            // to 30 + 220 - 110 = 140.
            int y = _diagrammArea.Y + _diagrammArea.Height - ((int)((t - _minT) * _factorT));
            // Points above the image are held at its top edge.
            if (y < 0) y = 0;
            return new Point(x, y);
        }
        #endregion
    }
}
