/*
 * Renders a project document to a bitmap with chosen entities highlighted. The constructor builds
 * an off-screen UpwCadView, wires symbol-block definition to the given handler (the component
 * library's UpwSymbolDefinitionService.DefineBlock of Talrovel.Core.Upw.CadApi, which builds on this
 * assembly and so is handed in), loads the document and greys out every entity. RenderHandlesToImage moves onto the WPF UI
 * thread, hands the handle-to-colour map to the view, and prints the VectorDraw document at 96 dpi
 * into a bitmap that fits the given pixel limits.
 */
using System.Collections.Generic;
using System.Windows;
using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Api.Upw.Ui.Contracts;
using MediaColor = System.Windows.Media.Color;

namespace Talrovel.Api.Upw.Ui
{
    public class CadBitmapRenderer
    {
        private readonly UpwCadView _upwCadView;

        /// <param name="defineBlock">Fills the symbol blocks the drawing asks for; without it every
        /// symbol is drawn as the plain box of the CAD view.</param>
        public CadBitmapRenderer(UpwDocument upwDocument, Action<IUpwSymbolDefinition> defineBlock = null)
        {
            // The view is never placed in a window; it only hosts the drawing, so user selection
            // is off and no plane choices are offered.
            _upwCadView = new UpwCadView
            {
                AllowCadSelection = false,
                AvailablePlaneInfos = new List<Talrovel.Core.CadCtrl.PlaneInfo>(),
                SelectedPlaneInfo = null
            };

            // This must be attached before Document is set, because assigning Document draws the
            // components at once and any symbol blocks requested during that drawing reach this
            // handler only if it is already in place.
            _upwCadView.CreateSymbolDefinition += (o, e) =>
                defineBlock?.Invoke(e);

            _upwCadView.Document = upwDocument;

            var drawingColor = System.Drawing.Color.DarkSlateGray;
            // This runs after the document has been drawn, so it reaches every entity just
            // created.
            _upwCadView.SetColorOfAllCadEntities(drawingColor);
        }

        public System.Drawing.Bitmap RenderHandlesToImage(
            IEnumerable<KeyValuePair<string, MediaColor>> handlesAndColors,
            int maxPixelWidth, int maxPixelheight)
        {
            System.Drawing.Bitmap bitmap = null;

            // Invoke blocks until the UI thread has finished, so the bitmap is assigned before it
            // is returned; a running WPF Application is required, since Application.Current is
            // used directly.
            Application.Current.Dispatcher.Invoke(() =>
            {
                bitmap = RenderHandlesToImageInUiThread(handlesAndColors, maxPixelWidth, maxPixelheight);
            });

            return bitmap;
        }

        private System.Drawing.Bitmap RenderHandlesToImageInUiThread(
            IEnumerable<KeyValuePair<string, MediaColor>> handlesAndColors,
            int maxPixelWidth, int maxPixelheight)
        {
            // Duplicate handles keep the colour of their last entry because the indexer
            // overwrites; colours are stored as ARGB integers, so opaque red becomes 0xFFFF0000.
            var colorsByHandle = new Dictionary<string, int>();

            foreach (var handleAndColor in handlesAndColors)
            {
                colorsByHandle[handleAndColor.Key] = MediaColorToDrawingColor(handleAndColor.Value).ToArgb();
            }

            // This replaces the whole previous highlight set rather than adding to it.
            _upwCadView.SelectedHandles = colorsByHandle;

            var image = createBitmapFromDrawing(_upwCadView.VectorDrawDocument, maxPixelWidth, maxPixelheight);
            return image;
        }

        private System.Drawing.Color MediaColorToDrawingColor(MediaColor color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        private System.Drawing.Bitmap createBitmapFromDrawing(VectorDraw.Professional.vdObjects.vdDocument vdDocument,
            int maxPixelWidth, int maxPixelHeight)
        {
            // This goes back to the world coordinate system, which a schematic view may have
            // replaced with a view-based one, before the extents are taken.
            vdDocument.CommandAction.UCSWorld();
            var print = vdDocument.ActiveLayOut.Printer;
            print.Resolution = 96;
            print.PrintExtents();

            // Paper size is in hundredths of an inch: pixels × 100 / 96 dpi, so a limit of 960
            // pixels gives 1000, that is 10 inches.
            print.paperSize = new System.Drawing.Rectangle(0, 0,
                (int) (maxPixelWidth * 100 / print.Resolution),
                (int) (maxPixelHeight * 100 / print.Resolution)
            );
            print.PrintScaleToFit();
            print.CenterDrawingToPaper();

            var printableArea = print.PrintablePaperHInch();
            // This converts hundredths of an inch back to pixels: 1000 × 0.96 = 960. The image is
            // sized from the printable area, not from the paper.
            var ratioInchToPixel = print.Resolution / 100.0;

            var imageSizeInPixels = new System.Drawing.Size((int) (printableArea.Width * ratioInchToPixel),
                (int) (printableArea.Height * ratioInchToPixel));

            var image = new System.Drawing.Bitmap(imageSizeInPixels.Width, imageSizeInPixels.Height,
                VectorDraw.Render.BitmapWrapper.DefaultPixelFormat);
            using (var graphics = System.Drawing.Graphics.FromImage(image))
            {
                var backgroundColor = System.Drawing.Color.White;
                // Filling first means any pixel the render leaves untouched is white.
                using (var backgroundBrush = new System.Drawing.SolidBrush(backgroundColor))
                {
                    graphics.FillRectangle(backgroundBrush,
                        new System.Drawing.Rectangle(0, 0, imageSizeInPixels.Width, imageSizeInPixels.Height));
                }
                print.RenderToGraphics(graphics, backgroundColor);
            }

            return image;
        }
    }
}
