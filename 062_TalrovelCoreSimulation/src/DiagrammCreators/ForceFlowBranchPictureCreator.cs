/*
 * Plots the pressure of a flow splitter's valve against volume flow, marks the current operating
 * point, and adds a grid, axis captions, an optional picture and a legend. Paint first derives
 * rounded axis maxima from the valve curve and turns them into pixel factors. Every point then
 * goes through GetPos, which reads those fields, so they must be set before any GetPos call.
 */
using System;
using System.Drawing;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Properties;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Simulation.DiagrammCreators
{
	public class ForceFlowBranchPictureCreator
	{
		#region Private variables

		private readonly FlowSplitter _branch;
		private Rectangle _diagrammArea;
		/// <summary>
		/// Pixels per display unit on each axis; Paint computes them from the rounded maxima, and
		/// GetPos reads them.
		/// </summary>
		private double _factorP;
		private double _factorV;
		private DruckVerlust _maxP;
		private Volumenstrom _maxV;
		private SizeF _scale;

		#endregion Private variables

		#region Constructors

		public ForceFlowBranchPictureCreator(FlowSplitter branch)
		{
			_branch = branch;
		}

		#endregion

		#region Public interface

		public Bitmap CreateBitmap(Size size)
		{
			var image = new Bitmap(size.Width, size.Height);
			using (var g = Graphics.FromImage(image))
			{
				g.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
				Paint(g, size);
			}
			return image;
		}

		public void Paint(Graphics g, Size size)
		{
			if (_branch == null)
			{
				var fontError = new Font("Arial", 8);
				var message = Resources.PictureCreator_NoData;
				var mSize = g.MeasureString(message, fontError);
				g.DrawString(message, fontError, Brushes.Firebrick, size.Width / 2 - mSize.Width / 2, size.Height / 2 - mSize.Height / 2);
				fontError.Dispose();
				return;
			}
			_maxV = _branch.Armatur.Kennlinie.XMax;
			_maxP = DruckVerlust.FromHPa(Math.Max(_branch.GetP(_branch.Armatur.Kennlinie.XMax).InHPa, _branch.GetP(_branch.Armatur.Kennlinie.XMax).InHPa));

			// Rounds the flow maximum to the next hundred above it: 1234 l/h becomes 1300, and an
			// exact 1200 also becomes 1300.
			_maxV = Volumenstrom.FromLtrProH(((int)(_maxV.InLtrProH / 100)) * 100 + 100);
			_maxP = DruckVerlust.FromHPa(DiagramHelper.GetMaxValue4Value(_maxP.InHPa));

			_diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
			_scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);
			// E.g. a 520-pixel-wide area and a maximum of 1300 give 0.4 pixels per unit.
			_factorV = _scale.Width / VolumenstromLhGlobalizer.Global.GetDoubleValue(_maxV);
			_factorP = _scale.Height / DruckverlustHPaGlobalizer.Global.GetDoubleValue(_maxP);

			var font = new Font("Arial", 8);
			var fontBold = new Font("Arial", 10, FontStyle.Italic);

			var text = _branch.Id;
			var textSize = g.MeasureString(text, fontBold);
			g.DrawString(text, fontBold, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width / 2 - textSize.Width / 2), 6);

			// x-y-achses
			var gridSize = DiagramHelper.GetGridSize4Value(DruckverlustHPaGlobalizer.Global.GetDoubleValue(_maxP));
			// Horizontal grid lines carry pressure labels to their left; a non-positive grid size
			// skips them.
			if (gridSize > 0)
			{
				var p = 0.0;
				while (p <= DruckverlustHPaGlobalizer.Global.GetDoubleValue(_maxP))
				{
					g.DrawLine(Pens.Silver, GetPos(0, p), GetPos(VolumenstromLhGlobalizer.Global.GetDoubleValue(_maxV), p));
					var pText = string.Format("{0:0}", p);
					textSize = g.MeasureString(pText, font);
					var pos = GetPos(0, p);
					g.DrawString(pText, font, Brushes.Black, pos.X - 5 - textSize.Width, pos.Y - textSize.Height / 2);
					p += gridSize;
				}
			}
			// The caption is drawn in rotated space, where negative x runs down the image, so -(Y
			// + Height/2 + textWidth/2) centres it on the pressure axis; the saved matrix is then
			// restored.
			var matrix = g.Transform;
			var sponstP = string.Format(Resources.ForceFlowBranchPictureCreator_Pressure, DruckverlustHPaGlobalizer.Global.Unit);
			textSize = g.MeasureString(sponstP, fontBold);
			g.RotateTransform(270);
			g.DrawString(sponstP, fontBold, Brushes.Black, -_diagrammArea.Y - _diagrammArea.Height / 2 - textSize.Width / 2, 10);
			g.Transform = matrix;

			var sponstV = string.Format(Resources.ForceFlowBranchPictureCreator_VolumetricFlow, VolumenstromLhGlobalizer.Global.Unit);
			textSize = g.MeasureString(sponstV, fontBold);
			g.DrawString(sponstV, fontBold, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - textSize.Width / 2, _diagrammArea.Y + _diagrammArea.Height + 30);
			
			// The step aims at one line per whole 50 pixels and is rounded up to the next hundred:
			// 1300 over 520 pixels gives 130, hence 200, with lines from 0 to 1200.
			gridSize = VolumenstromLhGlobalizer.Global.GetDoubleValue(_maxV) / (_diagrammArea.Width / 50);
			gridSize = ((int)(gridSize / 100)) * 100 + 100;

			if (gridSize > 0)
			{
				var p = 0.0;
				while (p <= VolumenstromLhGlobalizer.Global.GetDoubleValue(_maxV))
				{
					g.DrawLine(Pens.Silver, GetPos(p, 0), GetPos(p, DruckverlustHPaGlobalizer.Global.GetDoubleValue(_maxP)));
					var pText = string.Format("{0:0}", p);
					textSize = g.MeasureString(pText, font);
					var pos = GetPos(p, 0);
					g.DrawString(pText, font, Brushes.Black, pos.X - textSize.Width / 2, pos.Y + 10);
					p += gridSize;
				}
			}
			g.DrawRectangle(Pens.Black, _diagrammArea);

			// The clip stays set for the picture and legend, which lie inside the area.
			g.SetClip(_diagrammArea);

			var pDiffOld = GetPos(0, 0);
			var maxV = VolumenstromLhGlobalizer.Global.GetDoubleValue(_maxV);
			var poldOld = GetPos(0, 0);
			// Steps by one two-hundredth of the axis maximum and stops once the flow passes the
			// curve's XMax, so nothing is drawn beyond the valve data.
			for (var v = Volumenstrom.Zero; v <= _maxV; v += _maxV / 200)
			{
				if (v > _branch.Armatur.Kennlinie.XMax)
				{
					break;
				}

				var dp = DruckverlustHPaGlobalizer.Global.GetDoubleValue(_branch.GetP(v));
				var pt = GetPos(VolumenstromLhGlobalizer.Global.GetDoubleValue(v), dp);
				g.DrawLine(Pens.Red, pDiffOld, pt);
				pDiffOld = pt;

				pt = GetPos(VolumenstromLhGlobalizer.Global.GetDoubleValue(v), dp);
				g.DrawLine(Pens.Navy, poldOld, pt);
				poldOld = pt;
			}

			// Operating point: the branch flow in litres per second, marked by a 6-pixel square
			// and lines to both axes.
			var v0 = Volumenstrom.FromLtrProSek(_branch.GetVsBranchIntern_ls());
			var baseP = GetPos(VolumenstromLhGlobalizer.Global.GetDoubleValue(v0), DruckverlustHPaGlobalizer.Global.GetDoubleValue(_branch.GetP(v0)));
			g.DrawLine(Pens.Firebrick, baseP.X, baseP.Y, _diagrammArea.Left, baseP.Y);
			g.DrawLine(Pens.Firebrick, baseP.X, baseP.Y, baseP.X, _diagrammArea.Bottom);
			g.FillRectangle(Brushes.Firebrick, baseP.X - 3, baseP.Y - 3, 6, 6);

			if (_branch.Image != null)
			{
				// The resized copy is disposed right after drawing.
				using (var image = ImageHelper.GetResizedBitmap(_branch.Image))
				{
					var p = new Point(_diagrammArea.Left + 2, _diagrammArea.Top + 2);
					g.DrawImage(image, p);
				}
			}

			var fontAnmerkung = new Font("Arial", 7);
			g.FillRectangle(Brushes.Navy, _diagrammArea.Right - 120,
				_diagrammArea.Bottom - 12, 5, 5);
			var hypKennlinienUeberschrift = Resources.ForceFlowBranchPictureCreator_PressureLoss;
			textSize = g.MeasureString(hypKennlinienUeberschrift, fontAnmerkung);
			g.DrawString(hypKennlinienUeberschrift, fontAnmerkung, Brushes.Black,
				_diagrammArea.Right - 110,
				_diagrammArea.Bottom - 10 - textSize.Height / 2);



			g.FillRectangle(Brushes.Firebrick, _diagrammArea.Right-120,
				_diagrammArea.Bottom-27, 5, 5);
			hypKennlinienUeberschrift = Resources.ForceFlowBranchPictureCreator_PressureDiff;
			textSize = g.MeasureString(hypKennlinienUeberschrift, fontAnmerkung);
			g.DrawString(hypKennlinienUeberschrift, fontAnmerkung, Brushes.Black,
				_diagrammArea.Right - 110,
				_diagrammArea.Bottom - 25 - textSize.Height / 2);

			font.Dispose();
			fontBold.Dispose();
			fontAnmerkung.Dispose();
		}

		#endregion Public interface

		#region Private implementation

		/// <summary>
		/// Flips y so that zero lies on the area's bottom edge. y is clamped only at the bitmap's
		/// top, not the area's. E.g. 650 at 0.4 gives x = 60 + 260 = 320.
		/// </summary>
		private Point GetPos(double v, double p)
		{
			var x = _diagrammArea.X + (int)((v * _factorV));
			var y = _diagrammArea.Y + _diagrammArea.Height - (int)(p * _factorP);
			if (y < 0)
			{
				y = 0;
			}
			return new Point(x, y);
		}

		#endregion
	}
}
