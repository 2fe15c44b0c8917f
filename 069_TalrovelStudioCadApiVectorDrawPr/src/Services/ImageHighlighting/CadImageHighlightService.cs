/*
 * Renders the current drawing to a bitmap with chosen figures drawn in their own colours.
 * RenderHandlesToImage saves the CAD document to a temporary .vdml file, puts back the modified
 * flag and file name, and opens the copy in a separate vdDocumentComponent, so the recolouring
 * never touches the live drawing. CalculateImage gives every layer one colour index and a thin
 * line weight and makes figures follow their layer. Then it gives each found handle its colour and
 * a heavier weight. createBitmapFromDrawing frames the given corners in a clipped viewport on a
 * new layout and draws that into a bitmap of the requested size.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Talrovel.Studio.CadApi.DocumentHandling;
using VectorDraw.Geometry;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using System.Drawing;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Color = System.Windows.Media.Color;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ImageHighlighting
{
	public class CadImageHighlightService : ICadImageHighlightService
	{
		/// <summary>
		/// Document that gets saved to the temporary file; RenderHandlesToImage also casts it to
		/// VectorDrawDocument to reset the file name.
		/// </summary>
		protected ICadDocument CadDocument;

		public CadImageHighlightService(ICadDocument cadDocument)
		{
			CadDocument = cadDocument;
		}

		#region ICadImageHighlightService
		public virtual Bitmap RenderHandlesToImage(IEnumerable<KeyValuePair<string, Color>> handlesAndColors, int maxPixelWidth, int maxPixelheight)
		{
			// SaveAs points the document at the temporary path, so the original name is kept here
			// and written back in the finally block.
			var originalFN = CadDocument.FileName;
			
			var vdDocument = CadDocument as VectorDrawDocument;
			// A folder of its own per call, so calls running at the same time use separate files. The
			// file keeps the name temp.vdml, by which save handlers tell this save from a real one.
			var tempFolder = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(tempFolder);
			var tempFileName = Path.Combine(tempFolder, "temp.vdml");

			// Kept so that saving the temporary copy leaves the engine document's modified state
			// exactly as it was, even when SaveAs throws.
			var documentModified = CadDocument.EngineDocument.Modified;
			try
			{
				CadDocument.SaveAs(tempFileName, false);
			}
			finally
			{
				CadDocument.EngineDocument.Modified = documentModified;
				vdDocument.vdDocument.FileName = originalFN;
			}

			Bitmap bmp;
			using (var dc = new vdDocumentComponent())
			{
				dc.Document.Open(tempFileName);
				// The box of the copy's entities supplies the corners that CalculateImage frames.
				var box = dc.Document.ActionLayout.Entities.GetBoundingBox(true, true);

				dc.Document.Palette.Background = System.Drawing.Color.White;
				bmp = CalculateImage(dc.Document, handlesAndColors, maxPixelWidth, maxPixelheight, box.UpperLeft, box.LowerRight);

				// The folder and its file are only needed until the copy is open and rendered, so
				// they are deleted inside the using block.
				Directory.Delete(tempFolder, true);
			}

			return bmp;
		}
		#endregion ICadImageHighlightService

		#region helper
		/// <summary>
		/// All changes below are made to the temporary copy only.
		/// </summary>
		private Bitmap CalculateImage(vdDocument document, IEnumerable<KeyValuePair<string, Color>> handlesAndColors, int maxPixelWidth, int maxPixelheight, gPoint upperLeft, gPoint lowerRight)
		{
			foreach (vdLayer layer in document.Layers)
			{
				layer.PenColor.ByColorIndex = true;
				layer.PenColor.ColorIndex = (short)251;
				layer.LineWeight = VdConstLineWeight.LW_20;
			}

			// Only entities directly in the active layout are set to ByLayer, so they take the
			// layer colour and weight set above.
			foreach (var figure in document.ActiveLayOut.Entities.OfType<vdFigure>())
			{
				figure.PenColor.ByLayer = true;
				figure.LineWeight = VdConstLineWeight.LW_20;
			}

			foreach (var highlightData in handlesAndColors)
			{
				var handle = highlightData.Key;
				var color = highlightData.Value;

				// Handles that match no figure in the copy are skipped.
				var figure = document.FindFromHandle(new vdHandle(handle), typeof(vdFigure)) as vdFigure;

				if (figure != null)
				{
					// Converts the WPF colour to a System.Drawing colour, keeping alpha and all
					// three channels.
					var drawingColor = System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
					figure.PenColor.FromSystemColor(drawingColor);
					figure.LineWeight = VdConstLineWeight.LW_40;
				}
			}

			return createBitmapFromDrawing(document, upperLeft, lowerRight, maxPixelWidth, maxPixelheight);
		}

		/// <summary>
		/// Worked example: upperLeft (0,10) and lowerRight (20,0) give ur (20,0), lr (20,10), ul
		/// (0,10) and ll (0,0), so the polyline runs around the whole rectangle.
		/// </summary>
		private Bitmap createBitmapFromDrawing(vdDocument doc, gPoint upperLeft, gPoint lowerRight, int maxPixelWidth, int maxPixelHeight)
		{
			var viewPort = new vdViewport(doc);

			var ur = lowerRight;
			var ul = upperLeft;
			var lr = new gPoint(ur.x, ul.y);
			var ll = new gPoint(ul.x, ur.y);
			var points = new gPoints(new[] { ur, lr, ul, ll });

			var boundaryPolyline = new vdPolyline(doc, new Vertexes(points));

			var lt = new vdLayout();
			lt.SetUnRegisterDocument(doc);
			lt.setDocumentDefaults();
			lt.DisableShowPrinterPaper = true;
			lt.BkColorEx = doc.Model.BkColorEx;

			// The viewport's own border is drawn with the invisible line type, so only the clipped
			// content shows.
			viewPort.LineType = doc.LineTypes.Invisible;
			viewPort.ClipObj = boundaryPolyline;
			// The view height is the box height plus 10 percent, for example 10 becomes 11.
			viewPort.ViewSize = boundaryPolyline.BoundingBox.Height * 1.1;
			viewPort.ViewCenter = boundaryPolyline.BoundingBox.MidPoint;

			lt.Entities.AddItem(viewPort);
			lt.ZoomWindow(boundaryPolyline.BoundingBox.LowerRight, boundaryPolyline.BoundingBox.UpperLeft);
			lt.GetExtents();

			// The bitmap always has exactly the requested width and height; the drawing's aspect
			// ratio is not applied to it.
			var bmp = new Bitmap(maxPixelWidth, maxPixelHeight);

			var gr = Graphics.FromImage(bmp);

			var boundingBox = new Box(upperLeft, lowerRight);
			// The rectangle is taken into the layout's view coordinates, which RenderToGraphics
			// uses as the area to draw.
			boundingBox.TransformBy(lt.World2ViewMatrix);

			lt.RenderToGraphics(gr, boundingBox, bmp.Width, bmp.Height);
			// Only the Graphics object is disposed; the bitmap goes back to the caller.
			gr.Dispose();

			return bmp;
		}
		#endregion helper
	}
}
