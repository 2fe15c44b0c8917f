// Stand-in for the view and render members of VectorDraw (VectorDraw.Render, VectorDraw.Privileges,
// VectorDraw.Professional.Serialize) that part 263 (vdrawWpfControlLibrary) uses. It is no renderer: vdRender
// keeps the view matrix, the pixel size and the projection as plain 2D arithmetic, RenderToBitmap paints only the
// background, and picking/selection by point or window test the figures' boxes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;
using VectorDraw.Professional.ActionUtilities;

namespace VectorDraw.Render {
    public static class RenderSelect {
        public enum SelectingMode { Crossing = 0, Windowing = 1, IntersectCotained = 2 }
    }

    public static class BitmapWrapper {
        public static readonly System.Drawing.Imaging.PixelFormat DefaultPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppPArgb;
    }

    /// <summary>The view of a layout on a pixel area: world to view matrix, view centre and size.</summary>
    public partial class vdRender {
        public enum VdConstPerspectiveMod { PerspectOFF = 0, PerspectON = 1 }
        private readonly vdLayout layout;
        public vdRender(vdLayout layout) { this.layout = layout; }
        public int Width { get; set; } = 640;
        public int Height { get; set; } = 480;
        public Point UpperLeft { get; set; } = Point.Empty;
        public VdConstPerspectiveMod PerspectiveMod { get; set; } = VdConstPerspectiveMod.PerspectOFF;
        public Matrix CurrentMatrix { get => layout.World2ViewMatrix; set => layout.World2ViewMatrix = value; }
        public gPoint ViewCenter => layout.ViewCenter;
        public Box DrawingExtents => layout.Entities.GetBoundingBox(true, false);
        /// <summary>Drawing units per pixel.</summary>
        public double PixelSize => layout.ViewSize / Math.Max(1, Height);
        public gPoint GetNearFarHeight() => new gPoint(1, 0, layout.ViewSize);
        public Matrix GetProjectionMatrix() => new Matrix();
        public gPoint GetPixel3dProjection(Point pixel) => Pixel2View(pixel);
        public gPoint ProjectTransform(gPoint p, Matrix view, Matrix projection) => projection.Transform((view ?? new Matrix()).Transform(new gPoint(p)));
        public gPoint UnProjectTransform(gPoint p, Matrix view, Matrix projection) => new gPoint(p);
        /// <summary>The view point under a pixel (y grows upwards in the view).</summary>
        public gPoint Pixel2View(Point pixel) => new gPoint(
            ViewCenter.x + (pixel.X - UpperLeft.X - Width / 2.0) * PixelSize,
            ViewCenter.y - (pixel.Y - UpperLeft.Y - Height / 2.0) * PixelSize, 0);
    }
}

namespace VectorDraw.Privileges {
    /// <summary>The licence check of the drawing components. No licence can be had here: it always refuses.</summary>
    public static class LicManager {
        public static object Validate(Type type, object instance, Assembly callingAssembly) =>
            throw new LicenseException(type, instance, "No VectorDraw licence is available.");
    }
}

namespace VectorDraw.Professional.Serialize {
    public class vdfReader {
        public vdfReader(Stream stream) { BaseStream = stream; }
        public Stream BaseStream { get; }
    }
}

namespace VectorDraw.Professional.vdFigures {
    public partial class vdMText : vdText { }
    public partial class vdDimension : vdFigure { }
}

namespace VectorDraw.Professional.vdObjects {
    public interface IvdRenderingView {
        vdRender Render { get; }
        Matrix World2ViewMatrix { get; set; }
        double ViewSize { get; set; }
        gPoint ViewCenter { get; set; }
    }

    public delegate void DocumentEventHandler(object sender);
    public delegate void IsValidOpenFormatEventHandler(object sender, string extension, ref bool success);
    public delegate void GetFileFilterFormatEventHandler(ref string filter);
    public delegate void LoadUnknownFileNameEventHandler(object sender, string fileName, out bool success);

    public partial class vdDocument {
        public delegate void DrawAfterEventHandler(object sender, vdRender render);
        public event DocumentEventHandler OnAfterNewDocument;
        public event DocumentEventHandler OnAfterOpenDocument;
        public event IsValidOpenFormatEventHandler OnIsValidOpenFormat;
        public event GetFileFilterFormatEventHandler OnGetOpenFileFilterFormat;
        public event GetFileFilterFormatEventHandler OnGetSaveFileFilterFormat;
        public event LoadUnknownFileNameEventHandler OnLoadUnknownFileName;
        public event DrawAfterEventHandler OnDrawAfter;
        public double MouseWheelZoomScale { get; set; } = 0.8;
        public vdRender ActiveRender => ActiveLayOut.Render;
        public gPoint ViewCenter { get => ActiveLayOut.ViewCenter; set => ActiveLayOut.ViewCenter = value; }
        /// <summary>Pixel to view coordinates of the active render (scale by pixel size, y up, about the view centre).</summary>
        public Matrix Pixel2ViewMatrix {
            get {
                var r = ActiveRender; var m = new Matrix();
                m.TranslateMatrix(-r.UpperLeft.X - r.Width / 2.0, -r.UpperLeft.Y - r.Height / 2.0, 0);
                m.ScaleMatrix(r.PixelSize, -r.PixelSize, 1);
                m.TranslateMatrix(r.ViewCenter.x, r.ViewCenter.y, 0);
                return m;
            }
        }
        /// <summary>Reads a drawing kept in memory; this stand-in reads no drawing format and reports failure.</summary>
        public bool LoadFromMemory(Stream stream, bool compressed) => false;
        public void EnsureDefaults() => ActiveLayOut = ActiveLayOut ?? Model;
        public void ClearAll() { Model.Entities.Clear(); Layers.Clear(); }
        internal void RaiseDrawAfter(vdRender render) => OnDrawAfter?.Invoke(this, render);
    }

}

namespace VectorDraw.Professional.vdPrimaries {
    public partial class vdFigure {
        public bool HighLight { get; set; }
    }

    public partial class vdLayoutSplit : vdLayout {
        public vdLayoutSplit(vdDocument document, string name) : base(document, name) { }
    }

    public partial class vdLayout : IvdRenderingView {
        private vdRender render;
        public vdRender Render => render ?? (render = new vdRender(this));
        public IvdRenderingView ActiveViewPort { get; set; }
        public IvdRenderingView GetViewportFromPoint(Point pixel) => null;
        /// <summary>Paints the background (no figures are drawn by this stand-in) and calls the draw-after listeners.</summary>
        public void RenderToBitmap(Bitmap bitmap) {
            Render.Width = bitmap.Width; Render.Height = bitmap.Height;
            using (var g = Graphics.FromImage(bitmap)) g.Clear(BkColorEx);
            Document.RaiseDrawAfter(Render);
        }
        public void DrawCCSAxis(vdRender render, bool x, bool y, bool z, bool labels, Color xColor, Color yColor, Color zColor) { }
        /// <summary>The topmost figure whose box contains the picked point (within pickSize pixels).</summary>
        public vdFigure GetEntityFromPoint(Point pixel, int pickSize, bool includeLocked) {
            var p = Render.Pixel2View(pixel); var tol = pickSize * Render.PixelSize;
            return Entities.Where(f => !f.Deleted).LastOrDefault(f =>
                p.x >= f.BoundingBox.Min.x - tol && p.x <= f.BoundingBox.Max.x + tol && p.y >= f.BoundingBox.Min.y - tol && p.y <= f.BoundingBox.Max.y + tol);
        }
    }
}

namespace VectorDraw.Professional.vdCollections {
    public partial class vdSelection {
        public enum AddItemCheck { Nochecking = 0, UniqueCheck = 1 }
        private vdDocument document;
        public bool FreezeEvents { get; set; }
        public void AddItem(vdFigure figure, bool highlight, AddItemCheck check) {
            if (check == AddItemCheck.UniqueCheck) AddItem(figure); else items.Add(figure);
        }
        public void SetUnRegisterDocument(vdDocument doc) => document = doc;
        /// <summary>Selects the figures of the document's active layout inside (windowing) or touching (crossing) the
        /// box of the given view points.</summary>
        public void Select(RenderSelect.SelectingMode mode, gPoints points) {
            if (document == null || points.Count < 2) return;
            var w = Box.FromPoints(points);
            foreach (var f in document.ActiveLayOut.Entities.Where(f => !f.Deleted && !f.BoundingBox.IsEmpty)) {
                var b = f.BoundingBox;
                bool inside = b.Min.x >= w.Min.x && b.Max.x <= w.Max.x && b.Min.y >= w.Min.y && b.Max.y <= w.Max.y;
                bool touches = b.Min.x <= w.Max.x && b.Max.x >= w.Min.x && b.Min.y <= w.Max.y && b.Max.y >= w.Min.y;
                if (mode == RenderSelect.SelectingMode.Windowing ? inside : touches) AddItem(f);
            }
        }
    }
}

namespace VectorDraw.Professional.vdObjects {
    public partial class vdRenderGlobalProperties {
        /// <summary>Pick box size in pixels.</summary>
        public int PickSize { get; set; } = 5;
    }
}

namespace VectorDraw.Professional.ActionUtilities {
    using VectorDraw.Professional.vdObjects;

    public partial class vdCommandAction {
        /// <summary>Shows the open-file dialog of the engine; there is none here, so nothing is opened.</summary>
        public static bool OpenEx(vdDocument document) => false;
    }
}
