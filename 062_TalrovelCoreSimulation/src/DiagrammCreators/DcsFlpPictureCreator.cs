/*
 * Draws two diagrams for one flowpath: the accumulated pressure loss and the temperature, each
 * plotted against the distance along its sections. Each paint method first turns the flowpath data
 * into rounded axis limits and pixel-per-unit factors held in fields, then draws the title, grid,
 * axis captions and frame, clips to the plot area and draws the curve and markers. The two
 * position helpers turn a (length, value) pair into a pixel using those fields, so they give
 * usable points only after the matching paint method has set them in the same call. The bitmap
 * methods wrap a paint method around a new white bitmap; without a flowpath or simulation result a
 * no-data text is drawn instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.DiagrammCreators
{
	public class DcsFlpPictureCreator
	{
		/// <summary>
		/// Plot rectangle inside the picture: 60 px left and 30 px top margin, with 20 px right and
		/// 50 px bottom margin left for labels.
		/// </summary>
		private Rectangle _diagrammArea;

		/// <summary>
		/// Pixels per metre on the x axis, recomputed by whichever paint method runs.
		/// </summary>
		private double _factorL;

		/// <summary>
		/// Pixels per hPa on the pressure diagram's y axis.
		/// </summary>
		private double _factorP;

		/// <summary>
		/// Pixels per kelvin on the temperature diagram's y axis, taken over the span from _minT to
		/// _maxT.
		/// </summary>
		private double _factorT;

		private Flowpath _flowpath;

		/// <summary>
		/// Rounded total length in metres, which is the right end of the x axis in both diagrams.
		/// </summary>
		private double _maxL;

		private double _maxP;

		private double _maxT;

		private double _minT;

		private SizeF _scale;

		/// <summary>
		/// A null flowpath is accepted; both paint methods then draw only the no-data text.
		/// </summary>
		public DcsFlpPictureCreator(Flowpath flowpath)
		{
			_flowpath = flowpath;
		}

		/// <summary>
		/// The returned bitmap belongs to the caller, who must dispose it.
		/// </summary>
		public Bitmap CreatePressureLineBitmap(Size size)
		{
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
				PaintPressureLine(graphics, size);
			}
			return bitmap;
		}

		public Bitmap CreateThermLineBitmap(Size size)
		{
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
				PaintThermLine(graphics, size);
			}
			return bitmap;
		}

		public void PaintPressureLine(Graphics g, Size size)
		{
			// Data is drawn only while a simulation runs or after one has finished; otherwise the
			// no-data text is centred in the given size.
			if (_flowpath == null || (!_flowpath.SimulationCore.IsSimulated && !_flowpath.SimulationCore.SimulationRunning))
			{
				Font font = new Font("Arial", 8f);
				string text = Properties.Resources.PictureCreator_NoData;
				SizeF sizeF = g.MeasureString(text, font);
				g.DrawString(text, font, Brushes.Firebrick, size.Width / 2 - sizeF.Width / 2f, size.Height / 2 - sizeF.Height / 2f);
				font.Dispose();
			}
			else
			{
				_maxP = _flowpath.DeltaP.InHPa;
				// Rounds down to a multiple of 50 hPa and adds one step, so the axis always ends
				// above the total loss: 123 hPa gives 2 * 50 + 50 = 150, and exactly 100 hPa also
				// gives 150.
				_maxP = (int)(_maxP / 50.0) * 50 + 50;
				_maxL = 0.0;
				foreach (Section section in _flowpath.Sections)
				{
					_maxL += section.Length.InMeter;
				}
				// Same rule in 10 m steps: 37 m of sections gives 30 + 10 = 40 m.
				_maxL = (int)(_maxL / 10.0) * 10 + 10;
				_diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
				_scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);
				_factorL = _scale.Width / _maxL;
				_factorP = _scale.Height / _maxP;
				Font font2 = new Font("Arial", 8f);
				Font font3 = new Font("Arial", 10f, FontStyle.Italic);
				string s = string.Format(Properties.Resources.DCSFlpPictureCreator_Title_Pressure, _flowpath.Id);
				SizeF sizeF2 = g.MeasureString(s, font3);
				g.DrawString(s, font3, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - sizeF2.Width / 2f, 6f);
				// Aims for one grid line about every 25 px, then rounds up to a multiple of 10
				// hPa. With a 400 px high area and _maxP 150 this gives 150 / 16 = 9.4, then
				// (int)0.94 * 10 + 10 = 10 hPa.
				double gridStep = _maxP / (_diagrammArea.Height / 25);
				gridStep = (int)(gridStep / 10.0) * 10 + 10;
				if (gridStep > 0.0)
				{
					for (double pressure = 0.0; pressure <= _maxP; pressure += gridStep)
					{
						g.DrawLine(Pens.Silver, GetPressureLinePos(0.0, pressure), GetPressureLinePos(_maxL, pressure));
						string s2 = $"{pressure:0}";
						sizeF2 = g.MeasureString(s2, font2);
						Point pressureLinePos = GetPressureLinePos(0.0, pressure);
						g.DrawString(s2, font2, Brushes.Black, pressureLinePos.X - 5 - sizeF2.Width, pressureLinePos.Y - sizeF2.Height / 2f);
					}
				}
				// The transform is saved so the rotation for the vertical caption does not affect
				// the drawing that follows.
				Matrix transform = g.Transform;
				string s3 = Properties.Resources.DCSFlpPictureCreatore_Pressure;
				sizeF2 = g.MeasureString(s3, font3);
				g.RotateTransform(270f);
				// After rotating by 270 degrees the x coordinate runs upward along the negated
				// screen y. This x centres the caption on the plot area's height, and y 10 puts it
				// 10 px from the left edge.
				g.DrawString(s3, font3, Brushes.Black, -_diagrammArea.Y - _diagrammArea.Height / 2 - sizeF2.Width / 2f, 10f);
				g.Transform = transform;
				string s4 = Properties.Resources.DCSFlpPictureCreator_Lenght;
				sizeF2 = g.MeasureString(s4, font3);
				g.DrawString(s4, font3, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - sizeF2.Width / 2f, _diagrammArea.Y + _diagrammArea.Height + 30);
				// Same rounding for the length grid, aiming for a line about every 50 px: a 500 px
				// width and 40 m give 40 / 10 = 4, rounded to 10 m.
				gridStep = _maxL / (_diagrammArea.Width / 50);
				gridStep = (int)(gridStep / 10.0) * 10 + 10;
				if (gridStep > 0.0)
				{
					for (double length = 0.0; length <= _maxL; length += gridStep)
					{
						g.DrawLine(Pens.Silver, GetPressureLinePos(length, 0.0), GetPressureLinePos(length, _maxP));
						string s5 = $"{length:0}";
						sizeF2 = g.MeasureString(s5, font2);
						Point pressureLinePos2 = GetPressureLinePos(length, 0.0);
						g.DrawString(s5, font2, Brushes.Black, pressureLinePos2.X - sizeF2.Width / 2f, pressureLinePos2.Y + 10);
					}
				}
				g.DrawRectangle(Pens.Black, _diagrammArea);
				Bitmap arrow_L = Properties.ImageResources.Arrow_L;
				arrow_L.MakeTransparent(Color.White);
				Bitmap arrow_R = Properties.ImageResources.Arrow_R;
				arrow_R.MakeTransparent(Color.White);
				// The clip set here stays on the Graphics for the rest of the method and is not
				// restored before returning, so a caller that passes its own Graphics keeps it.
				using (Region region = new Region(_diagrammArea))
				{
					g.Clip = region;
				}
				double lengthFromStart = 0.0;
				double pressureLossFromStart = 0.0;
				Point pressureLinePos3 = GetPressureLinePos(lengthFromStart, pressureLossFromStart);
				// Each section adds a sloped segment for its length and its RxLz plus PApp loss.
				// Each active valve then adds a vertical step at the same length, since only
				// pressure grows. All segments use the section's layer colour and start where the
				// previous one ended.
				foreach (Section section2 in _flowpath.Sections)
				{
					Pen pen = new Pen(LayerColorManager.ColorFromLayer(section2.Layer), 2f);
					lengthFromStart += section2.Length.InMeter;
					pressureLossFromStart += (section2.RxLz + section2.PApp).InHPa;
					Point pressureLinePos4 = GetPressureLinePos(lengthFromStart, pressureLossFromStart);
					g.DrawLine(pen, pressureLinePos3, pressureLinePos4);
					pressureLinePos3 = pressureLinePos4;
					// When valves are disabled, neither the valve list nor the thermostatic valve
					// list adds a step or an icon.
					if (section2.SimulationCore.DisableValves)
					{
						pen.Dispose();
						continue;
					}
					foreach (Valve valve in section2.Valves)
					{
						if (!valve.Active)
						{
							continue;
						}
						lengthFromStart += 0.0;
						pressureLossFromStart += valve.Druckverlust.InHPa;
						pressureLinePos4 = GetPressureLinePos(lengthFromStart, pressureLossFromStart);
						g.DrawLine(pen, pressureLinePos3, pressureLinePos4);
						if (((BaseValve)valve).Armatur != null && valve.Image != null)
						{
							// Anchors the icon at the vertical middle of the valve's step.
							Point point = new Point(pressureLinePos4.X, (pressureLinePos4.Y - pressureLinePos3.Y) / 2 + pressureLinePos3.Y);
							using (Image image = Ui.Wpf.Graphics.ImageHelper.GetResizedBitmap(valve.Image, 0, 45))
							{
								// If an arrow and an icon placed to the right would cross the
								// right edge, both are mirrored to the left of the step, with the
								// right arrow touching it and the icon beyond it.
								if (point.X + arrow_L.Width + image.Size.Width > _diagrammArea.Left + _diagrammArea.Width)
								{
									g.DrawImage(arrow_R, point.X - arrow_R.Width, point.Y - arrow_R.Height / 2);
									g.DrawImage(image, point.X - arrow_R.Width - image.Size.Width, point.Y - image.Size.Height / 2);
								}
								else
								{
									g.DrawImage(arrow_L, point.X, point.Y - arrow_L.Height / 2);
									g.DrawImage(image, point.X + arrow_L.Width, point.Y - image.Size.Height / 2);
								}
							}
						}
						pressureLinePos3 = pressureLinePos4;
					}
					// Thermostatic valves are handled like the plain valves, after them, so their
					// steps follow the plain valve steps of the same section.
					foreach (ThermValve thermValve in section2.ThermValves)
					{
						if (!thermValve.Active)
						{
							continue;
						}
						lengthFromStart += 0.0;
						pressureLossFromStart += thermValve.Druckverlust.InHPa;
						pressureLinePos4 = GetPressureLinePos(lengthFromStart, pressureLossFromStart);
						g.DrawLine(pen, pressureLinePos3, pressureLinePos4);
						if (thermValve.Armatur != null && thermValve.Image != null)
						{
							Point point2 = new Point(pressureLinePos4.X, (pressureLinePos4.Y - pressureLinePos3.Y) / 2 + pressureLinePos3.Y);
							using (Image image2 = Ui.Wpf.Graphics.ImageHelper.GetResizedBitmap(thermValve.Image, 0, 45))
							{
								if (point2.X + arrow_L.Width + image2.Size.Width > _diagrammArea.Left + _diagrammArea.Width)
								{
									g.DrawImage(arrow_R, point2.X - arrow_R.Width, point2.Y - arrow_R.Height / 2);
									g.DrawImage(image2, point2.X - arrow_R.Width - image2.Size.Width, point2.Y - image2.Size.Height / 2);
								}
								else
								{
									g.DrawImage(arrow_L, point2.X, point2.Y - arrow_L.Height / 2);
									g.DrawImage(image2, point2.X + arrow_L.Width, point2.Y - image2.Size.Height / 2);
								}
							}
						}
						pressureLinePos3 = pressureLinePos4;
					}
					pen.Dispose();
				}
				// A second pass marks each section end with a 6 px square at the accumulated
				// section DeltaP. The curve above sums RxLz, PApp and valve losses, so the squares
				// show where section DeltaP lies against it.
				lengthFromStart = 0.0;
				pressureLossFromStart = 0.0;
				foreach (Section section3 in _flowpath.Sections)
				{
					lengthFromStart += section3.Length.InMeter;
					pressureLossFromStart += section3.DeltaP.InHPa;
					Point pressureLinePos5 = GetPressureLinePos(lengthFromStart, pressureLossFromStart);
					g.DrawRectangle(Pens.Black, pressureLinePos5.X - 3, pressureLinePos5.Y - 3, 6, 6);
				}
				font2.Dispose();
				font3.Dispose();
			}
		}

		public void PaintThermLine(Graphics g, Size size)
		{
			// The temperature diagram also needs a boiler, because its axis limits and allowed
			// band come from the boiler's output temperature and maximum difference.
			if (_flowpath == null || _flowpath.Boiler == null || (!_flowpath.SimulationCore.IsSimulated && !_flowpath.SimulationCore.SimulationRunning))
			{
				Font font = new Font("Arial", 8f);
				string text = Properties.Resources.PictureCreator_NoData;
				SizeF sizeF = g.MeasureString(text, font);
				g.DrawString(text, font, Brushes.Firebrick, size.Width / 2 - sizeF.Width / 2f, size.Height / 2 - sizeF.Height / 2f);
				font.Dispose();
			}
			else
			{
				// The start range covers the boiler output temperature and that value minus
				// MaxTempDiff, whichever of the two is larger. All sections and force-flow
				// branches of every flowpath of the boiler then widen it, so diagrams of one
				// boiler share a similar scale.
				_maxT = Math.Max(_flowpath.Boiler.OutputTemperature.InGradC, _flowpath.Boiler.OutputTemperature.InGradC - _flowpath.Boiler.MaxTempDiff.InKelvin);
				_minT = Math.Min(_flowpath.Boiler.OutputTemperature.InGradC, _flowpath.Boiler.OutputTemperature.InGradC - _flowpath.Boiler.MaxTempDiff.InKelvin);
				_maxL = 0.0;
				foreach (Section section in _flowpath.Sections)
				{
					_maxL += section.Length.InMeter;
				}
				foreach (Flowpath flowpath in _flowpath.Boiler.Flowpathes)
				{
					foreach (Section section2 in flowpath.Sections)
					{
						_minT = Math.Min(_minT, section2.OutputTemperature.InGradC);
						_maxT = Math.Max(_maxT, section2.OutputTemperature.InGradC);
						foreach (FlowSplitter forceFlowBranch in section2.ForceFlowBranches)
						{
							_minT = Math.Min(_minT, forceFlowBranch.Tww.InGradC);
							_maxT = Math.Max(_maxT, forceFlowBranch.Tww.InGradC);
						}
					}
				}
				// A negative minimum is raised to 0 before rounding.
				if (_minT < 0.0)
				{
					_minT = 0.0;
				}
				_maxL = (int)(_maxL / 10.0) * 10 + 10;
				// Rounds outward to multiples of 5 with one extra step each way: a range of 52.3
				// to 61.2 becomes 45 to 65, and a minimum of 0 becomes -5.
				_minT = (int)(_minT / 5.0) * 5 - 5;
				_maxT = (int)(_maxT / 5.0) * 5 + 5;
				_diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
				_scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);
				_factorL = _scale.Width / _maxL;
				_factorT = _scale.Height / (_maxT - _minT);
				Font font2 = new Font("Arial", 8f);
				Font font3 = new Font("Arial", 10f, FontStyle.Italic);
				string s = string.Format(Properties.Resources.DCSFlpPictureCreator_Title, _flowpath.Id);
				SizeF sizeF2 = g.MeasureString(s, font3);
				g.DrawString(s, font3, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - sizeF2.Width / 2f, 6f);
				// The light-green band marks the allowed range. In normal mode it spans the boiler
				// output temperature down to output minus MaxTempDiff over the whole length. In
				// disinfection mode it spans from the top of the axis down to 70, or to _minT if
				// that is higher.
				if (_flowpath.Boiler.Mode != SimulationMode.Disinfect)
				{
					double lowerLimit = _flowpath.Boiler.OutputTemperature.InGradC - _flowpath.Boiler.MaxTempDiff.InKelvin;
					double startLength = 0.0;
					Point thermLinePos = GetThermLinePos(startLength, Math.Max(_flowpath.Boiler.OutputTemperature.InGradC, lowerLimit));
					double endLength = _maxL;
					Point thermLinePos2 = GetThermLinePos(endLength, Math.Min(_flowpath.Boiler.OutputTemperature.InGradC, lowerLimit));
					Rectangle rect = new Rectangle(thermLinePos, new Size(thermLinePos2.X - thermLinePos.X, thermLinePos2.Y - thermLinePos.Y));
					g.FillRectangle(Brushes.LightGreen, rect);
				}
				else
				{
					Point thermLinePos3 = GetThermLinePos(0.0, _maxT);
					Point thermLinePos4 = GetThermLinePos(_maxL, Math.Max(70.0, _minT));
					Rectangle rect2 = new Rectangle(thermLinePos3, new Size(thermLinePos4.X - thermLinePos3.X, thermLinePos4.Y - thermLinePos3.Y));
					g.FillRectangle(Brushes.LightGreen, rect2);
				}
				double gridStep = (_maxT - _minT) / (_diagrammArea.Height / 25);
				// Rounds up to a multiple of 2 K: a span of 20 over 16 rows is 1.25, which gives 0
				// * 2 + 2 = 2.
				gridStep = (int)(gridStep / 2.0) * 2 + 2;
				if (gridStep > 0.0)
				{
					for (double temperature = _minT; temperature <= _maxT; temperature += gridStep)
					{
						g.DrawLine(Pens.Silver, GetThermLinePos(0.0, temperature), GetThermLinePos(_maxL, temperature));
						string s2 = $"{temperature:0}";
						sizeF2 = g.MeasureString(s2, font2);
						Point thermLinePos5 = GetThermLinePos(0.0, temperature);
						g.DrawString(s2, font2, Brushes.Black, thermLinePos5.X - 5 - sizeF2.Width, thermLinePos5.Y - sizeF2.Height / 2f);
					}
				}
				Matrix transform = g.Transform;
				string s3 = Properties.Resources.DCSFlpPictureCreator_Temp;
				sizeF2 = g.MeasureString(s3, font3);
				g.RotateTransform(270f);
				g.DrawString(s3, font3, Brushes.Black, -_diagrammArea.Y - _diagrammArea.Height / 2 - sizeF2.Width / 2f, 10f);
				g.Transform = transform;
				string s4 = Properties.Resources.DCSFlpPictureCreator_Lenght;
				sizeF2 = g.MeasureString(s4, font3);
				g.DrawString(s4, font3, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - sizeF2.Width / 2f, _diagrammArea.Y + _diagrammArea.Height + 30);
				gridStep = _maxL / (_diagrammArea.Width / 50);
				gridStep = (int)(gridStep / 10.0) * 10 + 10;
				if (gridStep > 0.0)
				{
					for (double length = 0.0; length <= _maxL; length += gridStep)
					{
						g.DrawLine(Pens.Silver, GetThermLinePos(length, _minT), GetThermLinePos(length, _maxT));
						string s5 = $"{length:0}";
						sizeF2 = g.MeasureString(s5, font2);
						Point thermLinePos6 = GetThermLinePos(length, _minT);
						g.DrawString(s5, font2, Brushes.Black, thermLinePos6.X - sizeF2.Width / 2f, thermLinePos6.Y + 10);
					}
				}
				g.DrawRectangle(Pens.Black, _diagrammArea);
				using (Region region = new Region(_diagrammArea))
				{
					g.Clip = region;
				}
				double lengthFromStart = 0.0;
				Point thermLinePos7 = GetThermLinePos(lengthFromStart, _flowpath.Boiler.OutputTemperature.InGradC);
				// Temperatures below this limit are marked in Firebrick except in disinfection
				// mode.
				double lowestTemperature = _flowpath.Boiler.OutputTemperature.InGradC - _flowpath.Boiler.MaxTempDiff.InKelvin;
				Bitmap arrow_T = Properties.ImageResources.Arrow_T;
				arrow_T.MakeTransparent(Color.White);
				// The curve starts at length 0 at the boiler output temperature and continues from
				// point to point across the sections, so each segment begins where the previous
				// one ended.
				foreach (Section section3 in _flowpath.Sections)
				{
					// Force-flow branches are marked at the start of their section, because
					// lengthFromStart is increased only after the section is processed. Each gets
					// a square, a downward arrow and, if present, its image below the arrow.
					foreach (FlowSplitter forceFlowBranch2 in section3.ForceFlowBranches)
					{
						double inGradC = forceFlowBranch2.Tww.InGradC;
						Point thermLinePos8 = GetThermLinePos(lengthFromStart, inGradC);
						Pen arg;
						if (inGradC < lowestTemperature && _flowpath.Boiler.Mode != SimulationMode.Disinfect)
						{
							arg = Pens.Firebrick;
						}
						else
						{
							arg = Pens.Black;
						}
						g.DrawRectangle(arg, thermLinePos8.X - 3, thermLinePos8.Y - 3, 6, 6);
						g.DrawImage(arrow_T, thermLinePos8.X - arrow_T.Width / 2, thermLinePos8.Y);
						if (forceFlowBranch2.Image != null)
						{
							Image image = Ui.Wpf.Graphics.ImageHelper.GetResizedBitmap(forceFlowBranch2.Image);
							using (image)
							{
								g.DrawImage(image, thermLinePos8.X - image.Width / 2, thermLinePos8.Y + arrow_T.Height);
							}
						}
					}
					// TempLine keys are offsets within the section, so the section's start length
					// is added to place them on the shared length axis.
					foreach (KeyValuePair<Länge, Temperatur> item in section3.TempLine)
					{
						double meter = lengthFromStart + item.Key.InMeter;
						Point thermLinePos9 = GetThermLinePos(meter, item.Value.InGradC);
						Pen pen = new Pen(LayerColorManager.ColorFromLayer(section3.Layer), 2f);
						// Sections with an Inliner first get a 10 px silver underlay, so they
						// stand out under the 2 px layer-coloured line.
						if (section3.Inliner != null)
						{
							using (Pen pen3 = new Pen(Color.Silver, 10f))
							{
								g.DrawLine(pen3, thermLinePos7, thermLinePos9);
							}
						}
						g.DrawLine(pen, thermLinePos7, thermLinePos9);
						pen.Dispose();
						thermLinePos7 = thermLinePos9;
					}
					lengthFromStart += section3.Length.InMeter;
				}
				// Section end markers use the section's output temperature at its accumulated end
				// length, with the same Firebrick rule as the branch markers.
				lengthFromStart = 0.0;
				foreach (Section section4 in _flowpath.Sections)
				{
					lengthFromStart += section4.Length.InMeter;
					Point thermLinePos10 = GetThermLinePos(lengthFromStart, section4.OutputTemperature.InGradC);
					Pen pen2 = null;
					pen2 = ((!(section4.OutputTemperature.InGradC < lowestTemperature) || _flowpath.Boiler.Mode == SimulationMode.Disinfect) ? Pens.Black : Pens.Firebrick);
					g.DrawRectangle(pen2, thermLinePos10.X - 3, thermLinePos10.Y - 3, 6, 6);
				}
				font2.Dispose();
				font3.Dispose();
			}
		}

		/// <summary>
		/// Clamps the pressure to 0 through _maxP and the length to 0 through _maxL, then maps them
		/// with y pointing up. With the area at (60, 30, 500, 400) and _maxP 150, a pressure of 75
		/// gives y = 30 + 400 - 200 = 230.
		/// </summary>
		private Point GetPressureLinePos(double l, double p)
		{
			p = Math.Min(p, _maxP);
			p = Math.Max(p, 0.0);
			l = Math.Min(l, _maxL);
			l = Math.Max(l, 0.0);
			int x = _diagrammArea.X + (int)(l * _factorL);
			int y = _diagrammArea.Y + _diagrammArea.Height - (int)(p * _factorP);
			return new Point(x, y);
		}

		/// <summary>
		/// Only the top edge is clamped: a temperature above _maxT is drawn at the area's top.
		/// Points past the other edges are left to the clip region set before plotting.
		/// </summary>
		private Point GetThermLinePos(double l, double t)
		{
			int x = _diagrammArea.X + (int)(l * _factorL);
			int y = _diagrammArea.Y + _diagrammArea.Height - (int)((t - _minT) * _factorT);
			if (y < _diagrammArea.Y)
			{
				y = _diagrammArea.Y;
			}
			return new Point(x, y);
		}
	}
}
