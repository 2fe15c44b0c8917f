/*
 * Draws a flow splitter as a stored schematic picture with boxed flow and pressure values taken
 * from the splitter. CreateBitmap makes a white bitmap and passes its Graphics to Paint. Paint
 * scales and shifts the picture to fit, then places text boxes through DrawTextBox at positions
 * given in the picture's own pixel coordinates. The picture and the box positions both depend on
 * whether the splitter's section has inliner sections.
 */
using System;
using System.Drawing;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.DiagrammCreators
{
	public class ForceFlowBranchDetailPictureCreator
	{
		#region Private variables

		private readonly FlowSplitter _branch;
		private Rectangle _diagrammArea;
		private SizeF _scale;

		#endregion Private variables

		#region Constructors

		public ForceFlowBranchDetailPictureCreator(FlowSplitter branch)
		{
			_branch = branch;
		}

		#endregion

		#region Public interface

		/// <summary>
		/// The caller owns the returned bitmap and must dispose it.
		/// </summary>
		public Bitmap CreateBitmap(Size size)
		{
			var image = new Bitmap(size.Width, size.Height);
			var g = Graphics.FromImage(image);
			g.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
			Paint(g, size);
			g.Dispose();
			return image;
		}

		public void Paint(Graphics g, Size size)
		{
			// Without a splitter, only a centred no-data message is drawn.
			if (_branch == null)
			{
				var fontError = new Font("Arial", 8);
				var message = Resources.PictureCreator_NoData;
				var mSize = g.MeasureString(message, fontError);
				g.DrawString(message, fontError, Brushes.Firebrick, size.Width / 2 - mSize.Width / 2, size.Height / 2 - mSize.Height / 2);
				fontError.Dispose();
				return;
			}
			var font = new Font("Arial", 8);
			var fontBold = new Font("Arial", 10, FontStyle.Italic);
			_diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
			_scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);

			var text = _branch.Id;
			var textSize = g.MeasureString(text, fontBold);
			g.DrawString(text, fontBold, Brushes.Black, _diagrammArea.X + (_diagrammArea.Width / 2 - textSize.Width / 2), 6);

			Image image;
			// The same inliner test later picks the matching label positions, so the picture and
			// labels stay in step.
			if (_branch.Section.InlinerSections.Count == 0)
			{
				image = ImageResources.Strömungsteiler_dyn;
			}
			else
			{
				image = ImageResources.Strömungsteiler_dyn_Inliner;
			}

			// One uniform factor keeps the aspect ratio, with 30 pixels kept for the title. E.g.
			// an 800x630 target and a 700x800 picture give 1.14 against 0.75, so 0.75 is used.
			float fxx = size.Width / (float)image.Size.Width;
			float fyy = (size.Height - 30) / (float)image.Size.Height;
			float fff = Math.Min(fxx, fyy);

			g.ScaleTransform(fff, fff);
			// The centring gap is in pixels, (800 - 525) / 2 = 137.5 in that example. It is
			// divided by the factor because translation after ScaleTransform is in scaled units.
			// Both transforms stay on g after Paint returns.
			fxx = (size.Width - (image.Size.Width * fff)) /2;
			g.TranslateTransform(fxx / fff, 30 / fff);
			g.DrawImage(image, 10, 10);

			var fontResult = new Font("Arial", 10);
			var vsLhGlobalizer = VolumenstromLhGlobalizer.Global;
			var pGlobalizer = DruckverlustHPaGlobalizer.Global;

			text = string.Format("V(Z) = {0}", vsLhGlobalizer.GetDisplayString(_branch.Section.Vs));
			// GetVsBranchIntern_ls yields litres per second, hence the conversion before display.
			var text1 = string.Format("V(Z,D) = {0}", vsLhGlobalizer.GetDisplayString(Volumenstrom.FromLtrProSek(_branch.GetVsBranchIntern_ls())));
			var text2 = string.Format("V(Z,Ring) = {0}", vsLhGlobalizer.GetDisplayString(_branch.Vs));
			var text3 = string.Format("dp(St-Te) = {0}", pGlobalizer.GetDisplayString(_branch.Druckverlust));

			var lTexts = new System.Collections.Generic.List<string>();

			// Box positions are picture coordinates, so they move with the scaled picture.
			// dp(St-Te) is shown only in this plain layout.
			if (_branch.Section.InlinerSections.Count == 0)
			{
				lTexts.Clear();
				lTexts.Add(text);
				DrawTextBox(g, lTexts.ToArray(), 90, 50);
				lTexts.Clear();
				lTexts.Add(text);
				DrawTextBox(g, lTexts.ToArray(), 90, 600);

				lTexts.Clear();
				lTexts.Add(text1);
				lTexts.Add(text3);
				DrawTextBox(g, lTexts.ToArray(), 210, 330);


				lTexts.Clear();
				lTexts.Add(text2);
				DrawTextBox(g, lTexts.ToArray(), 320, 205);

				lTexts.Clear();
				lTexts.Add(text2);
				DrawTextBox(g, lTexts.ToArray(), 320, 447);
			}
			else
			{
				lTexts.Clear();
				lTexts.Add(text);
				DrawTextBox(g, lTexts.ToArray(), 115, 50);

				lTexts.Clear();
				lTexts.Add(text);
				DrawTextBox(g, lTexts.ToArray(), 115, 600);

				lTexts.Clear();
				lTexts.Add(text1);
				DrawTextBox(g, lTexts.ToArray(), 225, 357);

				lTexts.Clear();
				lTexts.Add(text2);
				DrawTextBox(g, lTexts.ToArray(), 325, 252);


				lTexts.Clear();
				lTexts.Add(text2);
				DrawTextBox(g, lTexts.ToArray(), 325, 463);
			}

			font.Dispose();
			fontBold.Dispose();
			fontResult.Dispose();
		}

		private void DrawTextBox(Graphics gr, string[] lines, int x, int y)
		{
			var font = new Font("Arial", 10);
			var ySpace = 2.0f;
			var blank = 5.0f;
			float width = 0, height = 0;
			foreach (var line in lines)
			{
				var size = gr.MeasureString(line, font);
				if (size.Width > width)
				{
					width = size.Width;
				}
				height += size.Height + ySpace;
			}
			width += 2 * blank;
			height += 2 * blank;
			x -= (int)(width / 2);
			y -= (int)(height / 2);

			var rect = new Rectangle(x, y, (int)width, (int)height);
			gr.FillRectangle(Brushes.Ivory, rect);
			gr.DrawRectangle(Pens.Black, rect);
			var yp = y + blank;
			foreach (var line in lines)
			{
				var size = gr.MeasureString(line, font);
				gr.DrawString(line, font, Brushes.Black, x + blank, yp);
				yp += size.Height + ySpace;
			}
			font.Dispose();
		}
		#endregion Public interface
	}
}
