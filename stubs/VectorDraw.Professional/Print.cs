// Stand-in for VectorDraw.Professional.dll: the user coordinate system commands and the print members of a layout
// that part 281 (Talrovel.Api.Upw.Ui, CadBitmapRenderer) uses to print a drawing into a bitmap. It is no renderer:
// the print keeps the window, paper, scale and position as plain arithmetic, and RenderToGraphics paints only the
// background of the paper.
using System;
using System.Drawing;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.ActionUtilities;

namespace VectorDraw.Professional.vdObjects {
    /// <summary>The printing of a layout: a window of the drawing is scaled onto a paper (sizes in hundredths of an inch).</summary>
    public partial class vdPrint {
        private readonly vdPrimaries.vdLayout layout;
        public vdPrint(vdPrimaries.vdLayout layout) { this.layout = layout; }
        /// <summary>Dots per inch.</summary>
        public int Resolution { get; set; } = 96;
        public Rectangle paperSize { get; set; } = new Rectangle(0, 0, 827, 1169);
        /// <summary>The window of the drawing to print, in drawing units.</summary>
        public Box PrintWindow { get; set; } = new Box();
        /// <summary>Drawing units per hundredth of an inch.</summary>
        public double Scale { get; private set; } = 1;
        /// <summary>Offset of the printed window on the paper, in hundredths of an inch.</summary>
        public PointF PaperOffset { get; private set; }
        public void PrintExtents() => PrintWindow = layout.Entities.GetBoundingBox(true, false);
        /// <summary>Scales the window so that it fills the printable paper along its tighter side.</summary>
        public void PrintScaleToFit() {
            var area = PrintablePaperHInch();
            if (PrintWindow.IsEmpty || area.Width <= 0 || area.Height <= 0) { Scale = 1; return; }
            Scale = Math.Max(PrintWindow.Width / area.Width, PrintWindow.Height / area.Height);
        }
        public void CenterDrawingToPaper() {
            var area = PrintablePaperHInch();
            PaperOffset = new PointF((float)(area.X + (area.Width - PrintWindow.Width / Scale) / 2),
                (float)(area.Y + (area.Height - PrintWindow.Height / Scale) / 2));
        }
        /// <summary>The printable part of the paper, in hundredths of an inch (this stand-in keeps no margins).</summary>
        public Rectangle PrintablePaperHInch() => paperSize;
        /// <summary>Paints the background of the printable paper; no figures are drawn by this stand-in.</summary>
        public void RenderToGraphics(Graphics graphics, Color background) {
            var area = PrintablePaperHInch();
            using (var brush = new SolidBrush(background))
                graphics.FillRectangle(brush, 0, 0, (float)(area.Width * Resolution / 100.0), (float)(area.Height * Resolution / 100.0));
        }
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    public partial class vdLayout {
        private vdPrint printer;
        public vdPrint Printer => printer ?? (printer = new vdPrint(this));
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;

    public partial class vdCommandAction {
        /// <summary>The name of the current user coordinate system: "World", or "View" when taken from the view.</summary>
        public string CurrentUCS { get; private set; } = "World";
        public bool UCSWorld() { CurrentUCS = "World"; return true; }
        /// <summary>Takes the user coordinate system from the current view of the document.</summary>
        public static bool UCSV(vdDocument document) { document.CommandAction.CurrentUCS = "View"; return true; }
    }
}
