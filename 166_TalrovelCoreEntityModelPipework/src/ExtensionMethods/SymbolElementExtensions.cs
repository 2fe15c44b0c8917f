/*
 * Converts symbol graphic elements (lines, connections, circles, rectangles, text boxes, arcs and
 * solids) into Teigha-based CAD primitives. ToCadObject dispatches on the runtime type to one
 * converter per type. Most converters assign StdFormat, so colour, line type and weight follow the
 * containing block. Coordinates are copied from WPF Point3D to Teigha Point3d without any
 * transformation. Text boxes get an anchor computed from their alignment, and connections become
 * small circles placed on a logical layer when exactly one specific layer is named.
 */
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;
using Arc = Talrovel.Core.BauteilLibrary.Model.Elements.Arc;
using CadFormat = Talrovel.Core.CadApi.GraphicPrimitives.CadFormat;
using Circle = Talrovel.Core.BauteilLibrary.Model.Elements.Circle;
using Line = Talrovel.Core.BauteilLibrary.Model.Elements.Line;
using Rectangle = Talrovel.Core.BauteilLibrary.Model.Elements.Rectangle;
using TextBox = Talrovel.Core.BauteilLibrary.Model.Elements.TextBox;
using HorzTextAlign = Talrovel.Core.BauteilLibrary.Persistence.HorzTextAlign;
using VertTextAlign = Talrovel.Core.BauteilLibrary.Persistence.VertTextAlign;

namespace Talrovel.Core.EntityModel.Pipework.ExtensionMethods
{
    public static class SymbolElementExtensions
    {
        /// <summary>
        /// Fixed radius of every circle drawn for a connection.
        /// </summary>
        public const double ConnectionRadius = 0.010d;

        /// <summary>
        /// Builds a new format on each call with ByBlock colour, line type and line weight, so the
        /// properties of the block reference apply.
        /// </summary>
        public static CadFormat StdFormat()
        {
            return new CadFormat(CadApi.CadFormat.CadColors.ByBlock, CadApi.CadFormat.CadLineTypes.ByBlock,
                CadApi.CadFormat.CadLineWeights.ByBlock);
        }

        public static CadArc ToCadArc(this Arc arc)
        {
            // Radius and angles are passed through as stored, with no unit conversion here.
            return new CadArc(ConvertToTeighaPoint3d(arc.InsertionPoint), arc.Radius, arc.StartAngle, arc.EndAngle)
            {
                Format = StdFormat()
            };
        }

        public static CadAttribute ToCadAttribute(this TextBox textBox)
        {
            // The attribute is placed at the alignment anchor inside the text box, not at the box
            // corner.
            var point3d = CalculateTextPosition(textBox.VertTextAlign, textBox.HorzTextAlign, textBox.InsertionPoint,
                textBox.Width, textBox.Height);
            return new CadAttribute(textBox.Id, textBox.Text, point3d, textBox.Height)
            {
                Format = StdFormat(),
                VerticalAlignment = MapVerticalAlignment(textBox.VertTextAlign),
                HorizontalAlignment = MapHorizontalAlignment(textBox.HorzTextAlign)
            };
        }

        public static CadCircle ToCadCirc(this Connection connection)
        {
            var circle = new CadCircle(ConvertToTeighaPoint3d(connection.InsertionPoint), ConnectionRadius)
            {
                IsVisible = connection.Visible
            };
            // A single specific layer name (not "all" or "self") puts the circle on that logical
            // layer without StdFormat. Any other layer setup gets ByBlock formatting instead.
            if (connection.Layers.Count == 1 && !connection.Layers.Contains("all") && !connection.Layers.Contains("self"))
            {
                var layer = LogicalLayers.Instance[connection.LayerString];
                // An unknown layer name leaves the circle's default LayerID and sets no format.
                if (layer != null)
                {
                    circle.LayerID = layer.CadLayerID;
                }
            }
            else
            {
                circle.Format = StdFormat();
            }

            return circle;
        }

        public static CadEllipse ToCadEllipse(this Circle circle)
        {
            // The Circle element describes a box. The centre is the insertion point plus half the
            // width and half the height, and the radii are absolute half sizes, so negative sizes
            // still give positive radii. For example, insertion (0,0), width 4 and height -2 give
            // centre (2,-1) and radii 2 and 1.
            return new CadEllipse(
                new Point3d(circle.InsertionPoint.X + circle.Width / 2,
                    circle.InsertionPoint.Y + circle.Height / 2,
                    circle.InsertionPoint.Z),
                Math.Abs(circle.Width) / 2, Math.Abs(circle.Height) / 2)
            {
                Format = StdFormat()
            };
        }

        public static CadHatch ToCadHatch(this Solid solid)
        {
            // Fills the polygon through the solid's vertices; unlike the other converters, no
            // StdFormat is assigned.
            return new CadHatch(solid.Vertices.Select(p => new Point3d(p.X, p.Y, p.Z)).ToArray())
            {
                HatchPattern = "SOLID"
            };
        }

        public static CadLine ToCadLine(this Line line)
        {
            return new CadLine(
                new Point3d(line.InsertionPoint.X, line.InsertionPoint.Y, line.InsertionPoint.Z),
                new Point3d(line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z))
            {
                Format = StdFormat()
            };
        }

        /// <summary>
        /// The checks run in the order shown and the first matching type wins; any unlisted element
        /// type throws ArgumentException.
        /// </summary>
        public static CadGraphicObject ToCadObject(this GraphicElement element)
        {
            if (element is Line line)
                return line.ToCadLine();
            if (element is Connection connection)
                return connection.ToCadCirc();
            if (element is Circle circle)
                return circle.ToCadEllipse();
            if (element is Rectangle rect)
                return rect.ToCadPolyLine();
            if (element is TextBox textBox)
                return textBox.ToCadAttribute();
            if (element is Arc arc)
                return arc.ToCadArc();
            if (element is Solid solid)
                return solid.ToCadHatch();

            throw new ArgumentException("Ungültiger Elementtyp in ToCadObject Methode!");
        }

        public static CadPolyLine ToCadPolyLine(this Rectangle rect)
        {
            // Four corners, walking from the insertion point up by the height, across by the width
            // and back down.
            return new CadPolyLine(new Point3d[]
            {
                new Point3d(rect.InsertionPoint.X, rect.InsertionPoint.Y, rect.InsertionPoint.Z),
                new Point3d(rect.InsertionPoint.X, rect.InsertionPoint.Y + rect.Height, rect.InsertionPoint.Z),
                new Point3d(rect.InsertionPoint.X + rect.Width, rect.InsertionPoint.Y + rect.Height,
                    rect.InsertionPoint.Z),
                new Point3d(rect.InsertionPoint.X + rect.Width, rect.InsertionPoint.Y, rect.InsertionPoint.Z)
            })
            {
                Format = StdFormat()
            };
        }

        /// <summary>
        /// Derives the anchor from the box. Left, Center and Right give x, x+w/2 and x+w; Top,
        /// Center and Bottom give y+h, y+h/2 and y. For example, insertion (10,20), width 6, height
        /// 2 with Center/Center gives (13,21).
        /// </summary>
        private static Point3d CalculateTextPosition(VertTextAlign vertTextAlign,
            HorzTextAlign horzTextAlign, System.Windows.Media.Media3D.Point3D insPt, double width, double height)
        {
            double textX;
            switch (horzTextAlign)
            {
                case HorzTextAlign.Left:
                    textX = insPt.X;
                    break;
                case HorzTextAlign.Center:
                    textX = insPt.X + width / 2;
                    break;
                case HorzTextAlign.Right:
                    textX = insPt.X + width;
                    break;
                // Any other horizontal alignment value throws.
                default:
                    throw new NotImplementedException();
            }

            double textY;
            switch (vertTextAlign)
            {
                case VertTextAlign.Top:
                    textY = insPt.Y + height;
                    break;
                case VertTextAlign.Center:
                    textY = insPt.Y + height / 2;
                    break;
                case VertTextAlign.Bottom:
                // BaseLine shares the bottom y for the position, while MapVerticalAlignment keeps
                // it as Baseline justification.
                case VertTextAlign.BaseLine:
                    textY = insPt.Y;
                    break;
                // Any other vertical alignment value throws.
                default:
                    throw new NotImplementedException();
            }

            return new Point3d(textX, textY, insPt.Z);
        }

        private static Point3d ConvertToTeighaPoint3d(System.Windows.Media.Media3D.Point3D p)
            => new Point3d(p.X, p.Y, p.Z);

        private static CadText.HorizontalJustify MapHorizontalAlignment(HorzTextAlign textBoxHorzTextAlign)
        {
            switch (textBoxHorzTextAlign)
            {
                case HorzTextAlign.Center:
                    return CadText.HorizontalJustify.Center;
                case HorzTextAlign.Left:
                    return CadText.HorizontalJustify.Left;
                case HorzTextAlign.Right:
                    return CadText.HorizontalJustify.Right;
            }

            // Values without a mapping fall out of the switch and throw.
            throw new NotImplementedException();
        }

        private static CadText.VerticalJustify MapVerticalAlignment(VertTextAlign textBoxVertTextAlign)
        {
            switch (textBoxVertTextAlign)
            {
                case VertTextAlign.Bottom:
                    return CadText.VerticalJustify.Bottom;
                case VertTextAlign.Center:
                    return CadText.VerticalJustify.Center;
                case VertTextAlign.Top:
                    return CadText.VerticalJustify.Top;
                case VertTextAlign.BaseLine:
                    return CadText.VerticalJustify.Baseline;
            }

            // Values without a mapping fall out of the switch and throw.
            throw new NotImplementedException();
        }
    }
}
