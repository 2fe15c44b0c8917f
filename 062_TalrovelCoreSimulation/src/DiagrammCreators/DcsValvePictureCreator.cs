/*
 * Draws a valve's characteristic diagram either as a rendered bitmap or straight onto a GDI+
 * Graphics. CreateBitmap turns the valve into curve parameters with optional operating points and
 * lets CurveControl render them. Paint picks one of two hand-drawn charts: kv over temperature for
 * ThermValve and ElectronicValve, or kv over presetting for Valve. Each Paint method first fills
 * the shared range and scale fields, which GetPos and GetThermPos then read to map values to
 * pixels, so those fields must be set before any point is mapped. Curve and operating-point values
 * are converted to the global display units before scaling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Produktdaten.Ui.Oxy;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Parameter;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Ui.Wpf.Graphics;
using Math = System.Math;
using MathNet.Numerics;
using Precision = MathNet.Numerics.Precision;
using CurveTypes = Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Brushes = System.Drawing.Brushes;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;

namespace Talrovel.Core.Simulation.DiagrammCreators
{
    public class DcsValvePictureCreator
    {
        readonly BaseValve _valve;

        /// <summary>
        /// Plot rectangle inset 60 px from the left and 30 px from the top, leaving 20 px on the
        /// right and 50 px at the bottom for labels.
        /// </summary>
        private Rectangle _diagrammArea;
        /// <summary>
        /// Pixels per display unit along each axis, recomputed on every paint.
        /// </summary>
        private double _factorKv, _factorPv, _factorTemp;
        /// <summary>
        /// Axis upper limits in display units; _minTemp is the lower temperature limit and is used
        /// only by the temperature chart.
        /// </summary>
        private double _maxKv, _maxPv, _maxTemp, _minTemp;
        private SizeF _scale;

        #region ctor

        public DcsValvePictureCreator(BaseValve valve)
        {
            _valve = valve;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null rather than throwing when anything fails, including an unsupported valve
        /// type, after writing the error to the console.
        /// </summary>
        public Bitmap CreateBitmap(Size size)
        {
            try
            {
                CurveParameters curveParameters;
                if (_valve is ThermValve)
                {
                    // Thermal valves pass their adjustment plus two optional points: the set point
                    // (TempSoll, KvSoll) when active, and the current point (section output
                    // temperature, Kv) only when active and attached to a section; every other
                    // argument is null.
                    curveParameters = new CurveParameters(_valve.Armatur, null, null, null, null, null, null, null,
                        null, null, null, ((ThermValve)_valve).Adjustment,
                        ((ThermValve)_valve).Active
                            ? new DrosselArmaturAutoOperatingPoint(((ThermValve)_valve).TempSoll,
                                ((ThermValve)_valve).KvSoll, "")
                            : null,
                        ((ThermValve)_valve).Active && ((ThermValve)_valve).Section != null
                            ? new DrosselArmaturAutoOperatingPoint(((ThermValve)_valve).Section.OutputTemperature,
                                ((ThermValve)_valve).Kv, "")
                            : null, null, null, null);
                }
                else if (_valve is Valve)
                {
                    // Both points use zero flow, and both are null for an inactive valve; the
                    // static one carries Pv as its setting text and the measured one carries the
                    // original adjustment rounded to one decimal.
                    VentilBetriebsPunkt staticOp, measuredOp;
                    {
                        staticOp = ((Valve)_valve).Active
                            ? new VentilBetriebsPunkt(Volumenstrom.Zero,
                                new VentilEinstellung(((Valve)_valve).Pv.ToString()))
                            : null;
                        measuredOp = ((Valve)_valve).Active
                            ? new VentilBetriebsPunkt(Volumenstrom.Zero,
                                new VentilEinstellung(Precision.Round(
                                    ((ValveParameter)((Valve)_valve).OriginalParameter).Adjustment, 1).ToString()))
                            : null;
                    }
                    // Plain valves are shown as a pressure-loss curve.
                    curveParameters = new DrosselArmaturManuellCurveParameters(_valve.Armatur,
                        CurveTypes.EinstellbaresVentilCurveType.DruckverlustCurve, null, true, staticOp,
                        measuredOp);
                }
                else
                {
                    // Caught below, so the caller receives null.
                    throw new ArgumentException(string.Format("Type: {0} not supported.", _valve.GetType()));
                }

                var valveManufacturerImage = _valve.ManufacturerLogo?.ConvertToBitmapImage();
                // Inactive valves show their product image crossed out in red.
                var curveControl = new CurveControl
                {
                    CurveParameters = new[] { curveParameters },
                    ChartHeaderZeile1 = _valve.ShortText1,
                    ChartHeaderZeile2 = _valve.ShortText2,
                    ProductImage = (_valve.Active
                        ? _valve.Image?.ConvertToBitmapImage()
                        : _valve.Image?.ConvertToBitmapImage().WithCross(System.Windows.Media.Colors.Red)),
                    ManufacturerImage = valveManufacturerImage,
                    Background = new SolidColorBrush(System.Windows.Media.Colors.White)
                };

                return curveControl.CreateRenderedBitmap(size.Width, size.Height);
            }
            catch (Exception ex)
            {
                // Identifies the article by the manufacturer id and article id from its
                // DatanormLink.
                Console.WriteLine("Error while creating characteristic-image for article '" +
                                  _valve.Armatur.DatanormLink.HerstellerId + " - " +
                                  _valve.Armatur.DatanormLink.ArtikelId + "'. Exception: " + ex.Message);
            }

            return null;
        }

        /// <summary>
        /// When the valve belongs to a section, a centered no-data text replaces the chart if
        /// valves are disabled, or if no simulation has completed or is running and forceView is
        /// false. Dispatch compares exact runtime types, so any other valve type draws nothing.
        /// </summary>
        public void Paint(Graphics g, Size size, bool forceView)
        {
            // Valves with no section skip this check and are always drawn.
            if (_valve.Section != null)
                if (_valve == null || _valve.Section.SimulationCore.DisableValves ||
                    (!_valve.Section.SimulationCore.IsSimulated &&
                     !_valve.Section.SimulationCore.SimulationRunning &&
                     !forceView))
                {
                    var noSimFont = new Font("Arial", 8);
                    string strNoSim = Resources.PictureCreator_NoData;
                    SizeF measuremntNoSim = g.MeasureString(strNoSim, noSimFont);
                    g.DrawString(strNoSim, noSimFont, Brushes.Firebrick,
                        (size.Width - measuremntNoSim.Width) / 2.0f,
                        (size.Height - measuremntNoSim.Height) / 2.0f);
                    return;
                }

            if (_valve.GetType() == typeof(ThermValve) || _valve.GetType() == typeof(ElectronicValve))
                PaintThermValve(g, size);

            if (_valve.GetType() == typeof(Valve))
                PaintValve(g, size);
        }

        public void PaintThermValve(Graphics g, Size size)
        {
            var thermValve = (ThermValve)_valve;

            if (thermValve.Armatur == null)
                return;

            // For an ElectronicValve the curve's own point list is edited in place, so the change
            // stays on the valve's curve after painting.
            List<WertePaar> characteristicCurveWertePaare = thermValve.Kennlinie.WertePaare;
            if (thermValve is ElectronicValve)
                characteristicCurveWertePaare = TürkeMultiThermProKennlinie(thermValve.Kennlinie.WertePaare);

            // Kv axis limit: the largest Y in m³/h, truncated to a whole number plus one, then
            // converted to the display unit; a peak of 2.4 gives 3.
            _maxKv = 0;
            foreach (WertePaar punkt in characteristicCurveWertePaare)
                if (punkt.Y > _maxKv)
                    _maxKv = punkt.Y;
            _maxKv = Transform2GlobalKvValue((int)(_maxKv / 1.0) + 1);


            // Without a section the temperature axis is the design range widened by 10 °C on each
            // side. With a section it also covers the current temperature and, unless NaN, the set
            // temperature with a 1 °C margin; design 40..70 with Temp 85 gives 30..86.
            if (thermValve.Section == null)
            {
                _maxTemp = Transform2GlobalTemp(thermValve.Armatur.AuslegungsBereich.MaxAdjustment + 10);
                _minTemp = Transform2GlobalTemp(thermValve.Armatur.AuslegungsBereich.MinAdjustment - 10);
            }
            else if (!double.IsNaN(thermValve.TempSoll.InGradC))
            {
                _maxTemp = Transform2GlobalTemp(Math.Max(
                    Math.Max(thermValve.Armatur.AuslegungsBereich.MaxAdjustment + 10, thermValve.Temp.InGradC + 1),
                    thermValve.TempSoll.InGradC + 1));
                _minTemp = Transform2GlobalTemp(Math.Min(
                    Math.Min(thermValve.Armatur.AuslegungsBereich.MinAdjustment - 10, thermValve.Temp.InGradC - 1),
                    thermValve.TempSoll.InGradC - 1));
            }
            else
            {
                _maxTemp = Transform2GlobalTemp(Math.Max(
                    thermValve.Armatur.AuslegungsBereich.MaxAdjustment + 10, thermValve.Temp.InGradC + 1));
                _minTemp = Transform2GlobalTemp(Math.Min(
                    thermValve.Armatur.AuslegungsBereich.MinAdjustment - 10, thermValve.Temp.InGradC - 1));
            }

            _diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
            _scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);
            // For example a 400 px wide plot over 30..80 gives 8 px per degree.
            _factorTemp = _scale.Width / (_maxTemp - _minTemp);
            _factorKv = _scale.Height / _maxKv;

            var fnt = new Font("Arial", 8);
            var titleFnt = new Font("Arial", 10, FontStyle.Italic);
            var headerFnt = new Font("Arial", 8, FontStyle.Italic);
            var headingFnt = new Font("Arial", 12, FontStyle.Bold);

            //Zeichne Header
            String strHeader = string.Format(Resources.DCSValvePictureCreator_TV_Title, _valve.Id);
            SizeF measureHeader = g.MeasureString(strHeader, headerFnt);
            g.DrawString(strHeader, headerFnt, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width - measureHeader.Width) / 2.0f,
                6);

            //Zeichne Vertikale Gitter
            double gridSize = _maxKv / (_diagrammArea.Height / 25.0);
            gridSize = (int)(gridSize / 0.1) * 0.1 + 0.1;

            // Keeps the loop from never ending when the step is not positive.
            if (gridSize > 0)
                for (double kv = 0; kv <= _maxKv; kv += gridSize)
                {
                    g.DrawLine(System.Drawing.Pens.Silver, GetThermPos(_minTemp, kv), GetThermPos(_maxTemp, kv));
                    String str = $"{kv:0.0}";
                    SizeF measure = g.MeasureString(str, fnt);
                    Point p = GetThermPos(_minTemp, kv);
                    g.DrawString(str, fnt, Brushes.Black, p.X - 5 - measure.Width, p.Y - measure.Height / 2.0f);
                }

            //Zeichne Vertikale Achsenbeschriftung
            Matrix oldMatrix = g.Transform;
            String strKv = string
                .Format(Resources.DCSValvePictureCreator_TV_kv,
                    KvWertM3HGlobalizer.Global.Unit);
            SizeF measureKv = g.MeasureString(strKv, titleFnt);
            g.RotateTransform(270);
            g.DrawString(strKv, titleFnt, Brushes.Black, -_diagrammArea.Y - (_diagrammArea.Height + measureKv.Width) / 2,
                10);
            g.Transform = oldMatrix;

            //Zeichne Horizontale Achsenbeschriftung
            var strTemp = string
                .Format(Resources.DCSValvePictureCreator_TV_Temp,
                    TemperaturGlobalizer.Global.Unit);
            SizeF measurePv = g.MeasureString(strTemp, titleFnt);
            g.DrawString(strTemp, titleFnt, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width - measurePv.Width) / 2,
                _diagrammArea.Y + _diagrammArea.Height + 30);

            //Zeichne Horizontale Gitter
            gridSize = (_maxTemp - _minTemp) / (_diagrammArea.Width / 50.0);
            gridSize = (int)(gridSize / 5) * 5 + 5;

            if (gridSize > 0)
                for (double temp = _minTemp; temp <= _maxTemp; temp += gridSize)
                {
                    g.DrawLine(System.Drawing.Pens.Silver, GetThermPos(temp, 0), GetThermPos(temp, _maxKv));
                    String str = $"{temp:0}";
                    SizeF measure = g.MeasureString(str, fnt);
                    Point p = GetThermPos(temp, 0);
                    g.DrawString(str, fnt, Brushes.Black, p.X - measure.Width / 2.0f, p.Y + 10);
                }

            //Zeichne Rahmen
            g.DrawRectangle(System.Drawing.Pens.Black, _diagrammArea);

            if (thermValve.Active)
            {
                // Clips to the plot so curve parts outside the axis ranges are cut off. The clip
                // stays on g after this method, so later drawing on the same Graphics, including
                // the image below, is limited to the plot.
                g.Clip = new Region(_diagrammArea);

                // An empty curve leaves the method here, skipping both markers and the product
                // image.
                if (characteristicCurveWertePaare.Count == 0)
                    return;

                // Each point is converted to display units and joined to the previous one by a
                // navy segment.
                Point oldCharacteristicCurvePoint =
                    GetThermPos(
                        Transform2GlobalTemp(characteristicCurveWertePaare[0].X)
                        , Transform2GlobalKvValue(characteristicCurveWertePaare[0].Y));
                for (int i = 1; i < characteristicCurveWertePaare.Count; i++)
                {
                    Point actCharacteristicCurvePoint =
                        GetThermPos(
                            Transform2GlobalTemp(characteristicCurveWertePaare[i].X)
                            , Transform2GlobalKvValue(characteristicCurveWertePaare[i].Y));
                    g.DrawLine(Pens.Navy, oldCharacteristicCurvePoint, actCharacteristicCurvePoint);
                    oldCharacteristicCurvePoint = actCharacteristicCurvePoint;
                }

                // Blue marker: current Kv at the section's inlet temperature, which for an
                // ElectronicValve is first snapped by TürkeMultiThermProTemperatur.
                if (thermValve.Section != null)
                {
                    double eingangsTemperaurInGradC = thermValve.Section.Eingangstemperatur.InGradC;
                    if (thermValve is ElectronicValve türkeMultiThermProValve)
                        eingangsTemperaurInGradC =
                            TürkeMultiThermProTemperatur(türkeMultiThermProValve, thermValve.Section.Eingangstemperatur.InGradC);
                    Point act = GetThermPos(Transform2GlobalTemp(eingangsTemperaurInGradC),
                        Transform2GlobalKvValue(thermValve.Kv.InM3ProH));
                    g.FillRectangle(Brushes.Blue, act.X - 3, act.Y - 3, 6, 6);
                }

                // Red marker: the set point; a NaN temperature places it at x = 0 through
                // GetThermPos.
                Point op = GetThermPos(Transform2GlobalTemp(thermValve.TempSoll.InGradC),
                    Transform2GlobalKvValue(thermValve.KvSoll.InM3ProH));
                g.FillRectangle(Brushes.Red, op.X - 3, op.Y - 3, 6, 6);
            }
            else
            {
                string strDeactive = Resources.DCSValvePictureCreator_Deactive;
                SizeF measureDeactive = g.MeasureString(strDeactive, headingFnt);
                g.DrawString(strDeactive, headingFnt, Brushes.Firebrick,
                    _diagrammArea.X + (_diagrammArea.Width - measureDeactive.Width) / 2.0f,
                    _diagrammArea.Y + (_diagrammArea.Height - measureDeactive.Height) / 2.0f);
            }

            // The resized product image sits in the plot's top-right corner, 2 px in from the
            // edges.
            if (thermValve.Image != null)
                using (Image img = ImageHelper.GetResizedBitmap(thermValve.Image))
                {
                    var imagePos = new Point(_diagrammArea.Right - img.Size.Width - 2,
                        _diagrammArea.Top + 2);
                    g.DrawImage(img, imagePos);
                }
        }

        /// <summary>
        /// Same layout as the temperature chart, but the x axis is the presetting starting at 0 and
        /// each kv is converted to the display unit before the maximum is taken.
        /// </summary>
        public void PaintValve(Graphics g, Size size)
        {
            var valve = (Valve)_valve;

            if (valve.Armatur == null)
                return;

            List<WertePaar> punkte = valve.Armatur.Kennlinie.WertePaare;

            _maxKv = 0;
            _maxPv = 0;
            foreach (WertePaar punkt in punkte)
            {
                var kv = KvWert.FromM3ProH(punkt.Y);
                double kvGlobal = KvWertM3HGlobalizer.Global.GetDoubleValue(kv);

                if (kvGlobal > _maxKv)
                    _maxKv = kvGlobal;

                if (punkt.X > _maxPv)
                    _maxPv = punkt.X;
            }

            // Rounds up past the largest kv to the next multiple of its power-of-ten step, 3.7
            // giving 4.
            _maxKv = DiagramHelper.GetMaxValue4Value(_maxKv);

            // Largest presetting truncated to a whole number plus one: 6.5 gives 7, and 7 gives 8.
            _maxPv = (int)(_maxPv / 1.0) + 1;

            _diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
            _scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);
            _factorPv = _scale.Width / _maxPv;
            _factorKv = _scale.Height / _maxKv;

            var fnt = new Font("Arial", 8);
            var titleFnt = new Font("Arial", 10, FontStyle.Italic);
            var headerFnt = new Font("Arial", 8, FontStyle.Italic);
            var headingFnt = new Font("Arial", 12, FontStyle.Bold);

            //Zeichne Header
            string strName = valve.Id;
            SizeF measureName = g.MeasureString(strName, headerFnt);
            g.DrawString(strName, headerFnt, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width - measureName.Width) / 2.0f,
                6);

            //Zeichne Vertikale Gitter
            double gridSize = DiagramHelper.GetGridSize4Value(_maxKv);

            if (gridSize > 0)
                for (double kv = 0; kv <= _maxKv; kv += gridSize)
                {
                    g.DrawLine(System.Drawing.Pens.Silver, GetPos(0, kv), GetPos(_maxPv, kv));
                    String str = $"{kv:0.0}";
                    SizeF measure = g.MeasureString(str, fnt);
                    Point p = GetPos(0, kv);
                    g.DrawString(str, fnt, Brushes.Black, p.X - 5 - measure.Width, p.Y - measure.Height / 2.0f);
                }

            //Zeichne Vertikale Achsenbeschriftung
            Matrix oldMatrix = g.Transform;
            String strKv = string
                .Format(Resources.DCSValvePictureCreator_KV, KvWertM3HGlobalizer.Global.Unit);
            SizeF measureKv = g.MeasureString(strKv, titleFnt);
            g.RotateTransform(270);
            g.DrawString(strKv, titleFnt, Brushes.Black, -_diagrammArea.Y - (_diagrammArea.Height + measureKv.Width) / 2, 10);
            g.Transform = oldMatrix;

            //Zeichne Horizontale Achsenbeschriftung
            string strPv = Resources.DCSValvePictureCreator_PV;
            SizeF measurePv = g.MeasureString(strPv, titleFnt);
            g.DrawString(strPv, titleFnt, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width - measurePv.Width) / 2,
                _diagrammArea.Y + _diagrammArea.Height + 30);

            //Zeichne Horizontale Gitter
            gridSize = _maxPv / (_diagrammArea.Width / 30.0);
            gridSize = (int)(gridSize / 0.5) * 0.5 + 0.5;

            if (gridSize > 0)
                for (double pv = 0; pv <= _maxPv; pv += gridSize)
                {
                    g.DrawLine(System.Drawing.Pens.Silver, GetPos(pv, 0), GetPos(pv, _maxKv));
                    var str = $"{pv:0.0}";
                    SizeF measure = g.MeasureString(str, fnt);
                    Point p = GetPos(pv, 0);
                    g.DrawString(str, fnt, Brushes.Black, p.X - measure.Width / 2.0f, p.Y + 10);
                }

            //Zeichne Rahmen
            g.DrawRectangle(System.Drawing.Pens.Black, _diagrammArea);

            if (valve.Active)
            {
                // Also stays set on g after return, as in the temperature chart.
                g.Clip = new Region(_diagrammArea);

                if (punkte.Count == 0)
                    return;

                KvWert kvWert = KvWert.FromM3ProH(punkte[0].Y);
                double kvGlobal = KvWertM3HGlobalizer.Global.GetDoubleValue(kvWert);

                Point oldPoint = GetPos(punkte[0].X, kvGlobal);
                for (var i = 1; i < punkte.Count; i++)
                {
                    kvWert = KvWert.FromM3ProH(punkte[i].Y);
                    kvGlobal = KvWertM3HGlobalizer.Global.GetDoubleValue(kvWert);

                    Point point = GetPos(punkte[i].X, kvGlobal);
                    g.DrawLine(System.Drawing.Pens.Navy, oldPoint, point);
                    oldPoint = point;
                }

                // Operating point at the valve's presetting and set kv, with firebrick guide lines
                // to the left and bottom plot edges.
                Point act = GetPos(valve.Pv, KvWertM3HGlobalizer.Global.GetDoubleValue(valve.KvSoll));
                g.DrawLine(System.Drawing.Pens.Firebrick, act.X, act.Y, _diagrammArea.Left, act.Y);
                g.DrawLine(System.Drawing.Pens.Firebrick, act.X, act.Y, act.X, _diagrammArea.Bottom);
                g.FillRectangle(Brushes.Blue, act.X - 3, act.Y - 3, 6, 6);
            }
            else
            {
                string strDeactive = Resources.DCSValvePictureCreator_Deactive;
                SizeF measureDeactive = g.MeasureString(strDeactive, headingFnt);
                g.DrawString(strDeactive, headingFnt, Brushes.Firebrick,
                    _diagrammArea.X + (_diagrammArea.Width - measureDeactive.Width) / 2.0f,
                    _diagrammArea.Y + (_diagrammArea.Height - measureDeactive.Height) / 2.0f);
            }

            if (valve.Image != null)
                using (Image img = ImageHelper.GetResizedBitmap(valve.Image))
                {
                    var imagePos = new Point(_diagrammArea.Right - img.Size.Width - 2,
                        _diagrammArea.Top + 2);
                    g.DrawImage(img, imagePos);
                }
        }

        #endregion

        /// <summary>
        /// Maps values to pixels with the origin at the plot's bottom-left; y is subtracted because
        /// screen y grows downward. With _factorPv 40, pv 2.5 gives x = 60 + 100 = 160. Fractions
        /// of a pixel are truncated.
        /// </summary>
        private Point GetPos(double pv, double kv)
        {
            int x = _diagrammArea.X + (int)(pv * _factorPv),
                y = _diagrammArea.Y + _diagrammArea.Height - (int)(kv * _factorKv);

            return new Point(x, y);
        }

        /// <summary>
        /// Like GetPos, but x is measured from _minTemp; a NaN coordinate becomes 0, the bitmap's
        /// left or top edge, outside the plot.
        /// </summary>
        private Point GetThermPos(double temp, double kv)
        {
            int x = double.IsNaN(temp) ? 0 : _diagrammArea.X + (int)((temp - _minTemp) * _factorTemp),
                y = double.IsNaN(kv) ? 0 : _diagrammArea.Y + _diagrammArea.Height - (int)(kv * _factorKv);

            return new Point(x, y);
        }

        /// <summary>
        /// Both converters take the fixed base units, m³/h and °C, and return the value in the
        /// globally chosen display unit, the unit printed in the axis titles.
        /// </summary>
        private double Transform2GlobalKvValue(double kvValueInM3H)
        {
            var kv = KvWert.FromM3ProH(kvValueInM3H);
            double kvGlobal = KvWertM3HGlobalizer.Global.GetDoubleValue(kv);

            return kvGlobal;
        }

        private double Transform2GlobalTemp(double temperaturInGradC)
        {
            var temp = Temperatur.FromGradC(temperaturInGradC);
            double tempGlobal = TemperaturGlobalizer.Global.GetDoubleValue(temp);

            return tempGlobal;
        }

        /// <summary>
        /// Copies the X of the third point onto the second, directly in the caller's list, and
        /// returns that same list; fewer than three points throws.
        /// </summary>
        private List<WertePaar> TürkeMultiThermProKennlinie(List<WertePaar> kennlinieWertePaare)
        {
            kennlinieWertePaare[1].X = kennlinieWertePaare[2].X;
            return kennlinieWertePaare;
        }

        /// <summary>
        /// Temperatures from the second point's X through the third point's X, both ends included,
        /// snap to the third point's X; others pass through unchanged. With points at 20 and 25, 22
        /// becomes 25 and 30 stays 30.
        /// </summary>
        private double TürkeMultiThermProTemperatur(ElectronicValve electronicValve, double temperatur)
        {
            List<WertePaar> kennlinieWertePaare = electronicValve.Kennlinie.WertePaare;
            if (temperatur >= kennlinieWertePaare[1].X && temperatur <= kennlinieWertePaare[2].X)
                return kennlinieWertePaare[2].X;
            return temperatur;
        }
    }
}
