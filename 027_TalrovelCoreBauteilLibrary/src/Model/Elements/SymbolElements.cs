using System.Windows.Media.Media3D;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.BauteilLibrary.Model.Elements
{
    // The drawn elements of a symbol graphic, as 166's SymbolElementExtensions turns them into CAD objects.

    /// <summary>A line from the insertion point to the end point.</summary>
    public class Line : GraphicElement
    {
        public Point3D InsertionPoint { get; set; }

        public Point3D EndPoint { get; set; }
    }

    /// <summary>A circle or ellipse in the box of the given width and height at the insertion point.</summary>
    public class Circle : GraphicElement
    {
        public Point3D InsertionPoint { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    /// <summary>A rectangle of the given width and height at the insertion point.</summary>
    public class Rectangle : GraphicElement
    {
        public Point3D InsertionPoint { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }
    }

    /// <summary>A text field (block attribute, its tag is the Id) in the box at the insertion point.</summary>
    public class TextBox : GraphicElement
    {
        public string Text { get; set; }

        public Point3D InsertionPoint { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public VertTextAlign VertTextAlign { get; set; }

        public HorzTextAlign HorzTextAlign { get; set; }
    }

    /// <summary>An arc around the insertion point.</summary>
    public class Arc : GraphicElement
    {
        public Point3D InsertionPoint { get; set; }

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }
    }

    /// <summary>A filled area bounded by its vertices.</summary>
    public class Solid : GraphicElement
    {
        public Point3D[] Vertices { get; set; }
    }
}
