/*
 * All the work happens in GetUserInput, and ExecuteNonInteractive is empty. It measures the active
 * layout's entities, frames their box with a rectangle polyline and clips a viewport in a
 * temporary layout to it. It then renders that layout into a 500×500 bitmap saved as test.bmp on
 * the desktop.
 */
using System;
using System.Windows.Media;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using Box = VectorDraw.Geometry.Box;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Commands.Hidden {

	[CommandRegistration("CreateBitmapFromDrawing")]
	public class CreateBitmapFromDrawingCommand : CadApiCommand {
		private readonly Func<ITalrovelFileDialog> _fileDialogFactory;

		public CreateBitmapFromDrawingCommand(Func<ITalrovelFileDialog> fileDialogFactory) {
			_fileDialogFactory = fileDialogFactory;
		}

		public override void ExecuteNonInteractive() {
		}

		public override bool GetUserInput() {
			var vdDocument = (CadDocument as VectorDrawDocument).vdDocument;
			Box box = vdDocument.ActionLayout.Entities.GetBoundingBox(true, true);
			// A null box means there is nothing to frame, so false is returned and no file is
			// written.
			if(box == null) {
				return false;
			}

			// For a box from (0,0) to (10,5): ll=(10,0), ur=(0,5), lr=(10,5), ul=(0,0), so the
			// four points run around all corners.
			gPoint ll = box.LowerRight;
			gPoint ur = box.UpperLeft;
			gPoint lr = new gPoint(ll.x, ur.y);
			gPoint ul = new gPoint(ur.x, ll.y);
			gPoints gpts = new gPoints(new gPoint[] { ll, lr, ur, ul });
			vdPolyline ply = new vdPolyline(vdDocument, new Vertexes(gpts));

			vdLayout layout = new vdLayout();
			layout.SetUnRegisterDocument(vdDocument);
			layout.setDocumentDefaults();
			layout.DisableShowPrinterPaper = true;
			layout.BkColorEx = vdDocument.Model.BkColorEx;

			vdViewport viewport = new vdViewport(vdDocument);
			viewport.ClipObj = ply;
			// Setting the view height and centre from the rectangle makes the viewport show
			// exactly the framed area.
			viewport.ViewSize = ply.BoundingBox.Height;
			viewport.ViewCenter = ply.BoundingBox.MidPoint;
			layout.Entities.AddItem(viewport);
			layout.ZoomExtents();

			// The size is fixed at 500×500 whatever the drawing's aspect ratio.
			var bitmap = new System.Drawing.Bitmap(500, 500);
			var graphics = System.Drawing.Graphics.FromImage(bitmap);
			layout.RenderToGraphics(graphics, null, bitmap.Width, bitmap.Height);
			graphics.Dispose();

			var filename = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "test.bmp");
			bitmap.Save(filename);
			bitmap.Dispose();
			return true;
		}
	}
}
