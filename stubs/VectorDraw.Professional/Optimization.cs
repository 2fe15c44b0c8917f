// Stand-in for VectorDraw.Professional.dll (continued): the figure interfaces and dimension colours that 069's drawing
// optimisation rules hand figures through, the draw order they change, the resource folder and text dictionary its
// provider plug-in sets up, the view calls of its CAD editor and the layout and viewport its image highlighting renders
// (nothing is rendered: the bitmap stays as the caller made it).
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdPrimaries {
    /// <summary>What every figure has: its pen colour and layer.</summary>
    public interface IvdFigure {
        vdColor PenColor { get; set; }
        vdLayer Layer { get; set; }
    }

    /// <summary>A figure that may be filled (circle, rectangle, hatch).</summary>
    public interface IvdHatchFigure {
        vdHatchProperties HatchProperties { get; set; }
    }

    public partial class vdFigure : IvdFigure { }
}

namespace VectorDraw.Professional.vdFigures {
    public interface IvdMText {
        string TextString { get; set; }
        vdTextstyle Style { get; set; }
    }

    public interface IvdDimension {
        vdColor DimLineColor { get; set; }
        vdColor ExtLineColor { get; set; }
        vdColor TextColor { get; set; }
        vdDimstyle Style { get; set; }
    }

    public partial class vdMText : IvdMText { }
    public partial class vdCircle : IvdHatchFigure { }
    public partial class vdRect : IvdHatchFigure { }
    public partial class vdPolyhatch : IvdHatchFigure { }

    public partial class vdDimension : IvdDimension {
        public vdColor DimLineColor { get; set; } = new vdColor(vdColor.ColorType.colorByBlock);
        public vdColor ExtLineColor { get; set; } = new vdColor(vdColor.ColorType.colorByBlock);
        public vdColor TextColor { get; set; } = new vdColor(vdColor.ColorType.colorByBlock);
    }
}

namespace VectorDraw.Professional.vdCollections {
    public partial class vdLineTypes {
        /// <summary>The line type that draws nothing (a viewport's frame), made on first use.</summary>
        public vdLineType Invisible {
            get {
                var lineType = FindName("Invisible");
                if (lineType == null) AddItem(lineType = new vdLineType { Name = "Invisible" });
                return lineType;
            }
        }
    }

    public partial class vdEntities {
        /// <summary>Appends figures that already belong to the drawing (draw order: last is drawn on top).</summary>
        public void AddItems(vdFigure[] figures) => items.AddRange(figures);
        public void InsertAt(int index, vdFigure figure) => items.Insert(index, figure);
    }
}

namespace VectorDraw.Professional.vdObjects {
    using System.Drawing;
    public class vdPalette {
        public Color Background { get; set; } = Color.Black;
    }

    public partial class vdDocument {
        public vdPalette Palette { get; } = new vdPalette();
        public void ZoomWindow(VectorDraw.Geometry.gPoint p1, VectorDraw.Geometry.gPoint p2) => ActiveLayOut.ZoomWindow(p1, p2);
        public void ZoomAll() => ActiveLayOut.ZoomExtents();
    }

    public partial class vdColor {
        public void FromSystemColor(Color color) => SystemColor = color;
    }
}

namespace VectorDraw.Professional.vdPrimaries {
    using System.Drawing;
    using VectorDraw.Geometry;
    public partial class vdLayout {
        public bool DisableShowPrinterPaper { get; set; }
        public void SetUnRegisterDocument(vdDocument document) => Document = document;
        /// <summary>Takes the document's background.</summary>
        public void setDocumentDefaults() { if (Document != null) BkColorEx = Document.Model.BkColorEx; }
        /// <summary>Draws the layout's view of the box into the graphics; this stand-in renders nothing.</summary>
        public void RenderToGraphics(Graphics graphics, Box box, int width, int height) { }
    }
}

namespace VectorDraw.Professional.vdFigures {
    using VectorDraw.Geometry;
    public partial class vdViewport {
        public vdViewport() { }
        public vdViewport(vdDocument document) { SetUnRegisterDocument(document); }
        /// <summary>The boundary the viewport shows its view through.</summary>
        public vdFigure ClipObj { get; set; }
        public double ViewSize { get; set; } = 1;
        public gPoint ViewCenter { get; set; } = new gPoint();
    }
}

namespace VectorDraw.Professional.Dialogs {
    /// <summary>The text style editor; no dialog is shown here.</summary>
    public class frmTextStyle : System.Windows.Forms.Form {
        public static void Show(vdDocument document) { }
    }
}

namespace VectorDraw.Serialize {
    /// <summary>The engine's start-up settings: the folder of its resource files.</summary>
    public static class Activator {
        public static string ResourcesDirectory { get; private set; }
        public static void SetResourcesDirectory(string directory) => ResourcesDirectory = directory;
    }

    /// <summary>The engine's texts, read from the given file by the engine (this stand-in shows none).</summary>
    public class GlobalizedDictionary {
        public static GlobalizedDictionary Dictionary { get; set; }
        public string FileName { get; }
        public GlobalizedDictionary(string fileName) { FileName = fileName; }
    }
}
