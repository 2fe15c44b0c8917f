/*
 * Renders one view of a component into a PNG file and returns its path relative to the output
 * folder. RenderSymbol starts the base two-pass walk; when the base reports the bounds,
 * SetRenderBounds opens a fresh DrawingVisual, sizes the bitmap so the longer side spans 492
 * pixels plus margins, and derives pen and marker sizes from that scale. The primitives then draw
 * into the open context, which RenderSymbol closes before rasterising and saving. One instance
 * serves every view, so all per-symbol state is rebuilt in SetRenderBounds.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Point = System.Windows.Point;

namespace Talrovel.Studio.SymbolReport.Services
{
	/// <summary>
	/// Utilizes <see cref="DrawingVisual" /> to render PNG
	/// </summary>
	public partial class SymbolRendererPng : SymbolRendererBase, ISymbolRenderer
	{

		private readonly Brush _blackBrush = new SolidColorBrush(Colors.Black);
		private readonly string _outputPath;
		private readonly string _relativeImagePath;
		private readonly bool _debug;
		/// <summary>
		/// Open only from SetRenderBounds until RenderSymbol closes it; drawing calls outside that
		/// window find null.
		/// </summary>
		private DrawingContext _drawingContext;
		private DrawingVisual _drawingVisual;
		private RenderTargetBitmap _renderTargetBitmap;
		private Pen _blackPen = new Pen(new SolidColorBrush(Colors.Black), 1.0);
		private readonly LogicalLayers _logicalLayers;
		/// <summary>
		/// Both are recalculated for each symbol in SetRenderBounds; these initial values apply
		/// only before the first one.
		/// </summary>
		private double _penThickness = 1;
		private double _connectionSizeFactor = 1;
		private string _fileName;

		public SymbolRendererPng(string outputPath, string relativeImagePath, bool debug)
		{
			_outputPath = outputPath;
			_relativeImagePath = relativeImagePath;
			_debug = debug;
			_logicalLayers = LogicalLayers.Instance;
		}

		protected override Color GetLayerColor(string layer)
		{
			// Empty or unknown layer names fall back to black; parsing ignores case and, as
			// Enum.TryParse does, also accepts numeric strings.
			if (string.IsNullOrEmpty(layer))
			{
				return Colors.Black;
			}

			if (!Enum.TryParse(layer, true, out TalrovelLayerId talrovelLayerId) )
			{
				return Colors.Black;
			}

			var cadColor = _logicalLayers[talrovelLayerId].CadColor;
			return  cadColor.MediaColor;
		}

		public string RenderSymbol(IComponent symbol, string graphicsId)
		{
			// Graphic ids compare case-sensitively; a symbol without the requested view returns an
			// empty path and writes no file.
			var graphic = symbol.Symbol.Graphics.FirstOrDefault(g => g.Id.Equals(graphicsId));

			if (graphic == null)
			{
				return string.Empty;
		}

			RenderElements(graphic);

			// The context has to be closed before the visual is rendered, or its drawing content
			// is not committed to the bitmap.
			_drawingContext.Close();
			_drawingContext = null;
			_renderTargetBitmap.Render(_drawingVisual);

			// Example: view "plan" of a symbol whose unique id is "waerme_wp1" gives
			// "plan_waerme_wp1.png"; an existing file of that name is overwritten.
			_fileName = graphicsId + "_" + symbol.GetUniqeId() + ".png";
			WritePng(_renderTargetBitmap, _fileName);

			return Path.Combine(_relativeImagePath, _fileName);
		}

		private void WritePng(RenderTargetBitmap bmp, string filename)
		{
			var pngBitmapEncoder = new PngBitmapEncoder();
			var pngBitmapFrame = BitmapFrame.Create(bmp);
			pngBitmapEncoder.Frames.Add(pngBitmapFrame);
			var targetPath = Path.Combine(_outputPath, _relativeImagePath);
			// Creates the image folder when it is missing and does nothing when it already exists.
			Directory.CreateDirectory(targetPath);
			using (var imageStream = File.Create(Path.Combine(targetPath, filename)))
			{
				pngBitmapEncoder.Save(imageStream);
			}
		}

		protected override void SetRenderBounds(double x1, double y1, double x2, double y2)
		{
			_drawingVisual = new DrawingVisual();
			_drawingContext = _drawingVisual.RenderOpen();

			var width = x2 - x1;
			var height = y2 - y1;

			// Example: bounds 2 wide and 1 high give scale 246, so the bitmap is 512 by 266
			// pixels, 492 plus a 10-pixel margin on each side; the 1e-5 floor keeps a zero-size
			// box from dividing by zero.
			var scale = 492.0 / Math.Max(1e-5, Math.Max(width, height));
			var imageWidth = (int)Math.Ceiling(width * scale) + 20;
			var imageHeight = (int)Math.Ceiling(height * scale) + 20;

			// At 96 DPI, one device-independent unit equals one pixel, so the sizes above are
			// pixel sizes.
			_renderTargetBitmap = new RenderTargetBitmap(imageWidth, imageHeight, 96d, 96d, PixelFormats.Pbgra32);

			// Thickness is in drawing units and follows the longer side: at length 2 it is about 0.0203
			// units, which scale 246 turns into 5 pixels.
			_penThickness = 5.0 / scale;
			// Connection circles are 2.5 pen widths across below scale 400 and 4 at or above it;
			// the 2 by 1 example gives about 0.051 units, 12.5 pixels.
			_connectionSizeFactor = scale < 400 ? _penThickness * 2.5 : _penThickness * 4;

			_blackPen = new Pen(new SolidColorBrush(Colors.Black), _penThickness);

			if (_debug)
			{
				// Outer border
				_drawingContext.DrawRectangle(
					null, new Pen(new SolidColorBrush(Colors.Red), 1),
					new Rect(new Point(0, 0), new Size(imageWidth, imageHeight)));
			}

			// Add a margin
			_drawingContext.PushTransform(new TranslateTransform(10, 10));

			// The last pushed transform applies first: a point is shifted by -x1 and -y1, scaled,
			// then moved by the margin, so (x1, y1) lands at pixel (10, 10).
			_drawingContext.PushTransform(new ScaleTransform(scale, scale));
			_drawingContext.PushTransform(new TranslateTransform(-x1, -y1));

			if (_debug)
			{

				_drawingContext.DrawRectangle(
					null, new Pen(new SolidColorBrush(Colors.Blue), 1),
					new Rect(new Point(x1, y1), new Point(x2, y2)));
			}

			if (_debug)
			{
				RenderRectangle(MinX, MinY, width, height, null);
			}
		}

		protected override double GetConnectionDiameter()
		{
			return _connectionSizeFactor;
		}

		protected override double GetOriginExtent()
		{
			return _connectionSizeFactor * 2.3;
		}

		protected override void RenderRectangle(double x, double y, double width, double height, Color? color)
		{
			// A requested colour gets its own pen at the current thickness; without one, the
			// shared black pen is used.
			var pen = color == null ? _blackPen : new Pen(new SolidColorBrush(color.Value), _penThickness);
			_drawingContext.DrawRectangle(null, pen, new Rect(new Point(x, y), new Size(width, height)));
		}

		protected override void RenderEllipse(double cx, double cy, double radiusX, double radiusY, Color? color)
		{
			var pen = color == null ? _blackPen : new Pen(new SolidColorBrush(color.Value), _penThickness);
			_drawingContext.DrawEllipse(null, pen, new Point(cx, cy), radiusX, radiusY);
		}

		protected override void RenderLine(double x1, double y1, double x2, double y2)
		{
			// Lines are always black, regardless of layer.
			_drawingContext.DrawLine(_blackPen, new Point(x1, y1), new Point(x2, y2));
		}

		private Point ConvertToPoint(Point3D p)
		{
			return new Point(p.X, -p.Y);
		}
	}

}
