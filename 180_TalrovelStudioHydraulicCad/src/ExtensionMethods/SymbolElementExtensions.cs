/*
 * Converts symbol elements from the component library model into CAD primitives. ToCadObject
 * checks the element's runtime type and hands it to the matching converter. Most converters give
 * their result the ByBlock format from StdFormat. Connections become small marker circles, placed
 * on a logical layer when they name exactly one specific layer. Any other element type raises an
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Core.BauteilLibrary.Model.Elements;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Teigha.Geometry;
using Visibility = System.Windows.Visibility;

namespace Talrovel.Studio.Hydraulic.Cad.ExtensionMethods
{   
    public static class SymbolElementExtensions
    {
        /// <summary>
        /// Radius of the marker circle that ToCadCirc draws at every connection point.
        /// </summary>
        public const Double ConnectionRadius= .01;
        /// <summary>
        /// Sets color, line type and line weight all to ByBlock, so these properties follow the
        /// block that holds the primitive.
        /// </summary>
        public static CadFormat StdFormat()
        {                 
            return new CadFormat(CadColors.ByBlock, CadLineTypes.ByBlock, CadLineWeights.ByBlock);
        }

        #region Convert to CadObject

        /// <summary>
        /// Both endpoints get Z set to 0, while the other converters keep the insertion point's Z.
        /// </summary>
        public static CadLine ToCadLine(this Line line)
        {
            return new CadLine(new Point3d(line.InsertionPoint.X,line.InsertionPoint.Y,0),
                new Point3d(line.EndPoint.X,line.EndPoint.Y,0)) { Format = StdFormat() };
        }

        /// <summary>
        /// Treats InsertionPoint as a corner of the bounding box and moves half the width and
        /// height to reach the center. Abs keeps the radii positive when the size is negative. For
        /// example, insertion (1,2), width 4, height -2 gives center (3,1) with radii 2 and 1.
        /// </summary>
        public static CadEllipse ToCadEllipse(this Circle circle)
        {
            return new CadEllipse(new Point3d(circle.InsertionPoint.X + circle.Width / 2,
                circle.InsertionPoint.Y + circle.Height / 2, circle.InsertionPoint.Z), Math.Abs(circle.Width)/2,
                Math.Abs(circle.Height)/2) { Format = StdFormat() };
              
        }

        /// <summary>
        /// Lists the corners in this order: insertion point, upper-left, far corner, lower-right.
        /// The polyline is not told to close back to the start.
        /// </summary>
        public static CadPolyLine ToCadPolyLine(this Rectangle rect)
        {
            return new CadPolyLine(new[]{new Point3d(rect.InsertionPoint.X,rect.InsertionPoint.Y,rect.InsertionPoint.Z),
                               new Point3d(rect.InsertionPoint.X, rect.InsertionPoint.Y + rect.Height, rect.InsertionPoint.Z),
                               new Point3d(rect.InsertionPoint.X + rect.Width, rect.InsertionPoint.Y + rect.Height, rect.InsertionPoint.Z),
                               new Point3d(rect.InsertionPoint.X + rect.Width, rect.InsertionPoint.Y, rect.InsertionPoint.Z)})
            { Format = StdFormat() };
        }

        public static CadCircle ToCadCirc(this Connection connection)
        {
            var circle =  new CadCircle(ConvertToTeighaPoint3d(connection.InsertionPoint), ConnectionRadius)
            {
                IsVisible = connection.Visible,
            };
            // Only a single layer that is neither "all" nor "self" is looked up. If that lookup
            // returns null, the circle keeps its default layer and gets no format. Every other
            // case gets the ByBlock format.
            if (connection.Layers.Count==1&&connection.Layers.Contains("all")==false&& connection.Layers.Contains("self") == false)
            {
                var ll = LogicalLayers.Instance[connection.LayerString];
                if (ll != null)
                {
                    circle.LayerID = ll.CadLayerID;
                }
            }
            else
            {
                circle.Format = StdFormat();
            }
            return circle;
        }

        public static CadAttribute ToCadAttribute(this TextBox textBox)
        {
            // Moves the attribute down by the text box height, so Y=5 with height 0.5 places it at
            // 4.5. It passes the fixed value 0.09 rather than the box's own height.
            return new CadAttribute(textBox.Id, textBox.Text,
                new Point3d(textBox.InsertionPoint.X, textBox.InsertionPoint.Y-textBox.Height, textBox.InsertionPoint.Z),
                0.09) { Format = StdFormat() };
        }

        public  static CadArc ToCadArc(this Arc arc)
        {            
            // The angles are passed through unchanged, so they keep the source model's units.
            return new CadArc(ConvertToTeighaPoint3d(arc.InsertionPoint), arc.Radius, arc.StartAngle, arc.EndAngle)
            { Format = StdFormat() }; 
        }

        public static CadHatch ToCadHatch(this Solid solid)
        {
           // Casts Vertices to a sequence of Point3D and copies each one. The hatch gets no
           // Format, only the SOLID pattern.
           return new CadHatch(((IEnumerable<Point3D>)solid.Vertices).Select(p => new Point3d(p.X, p.Y,p.Z)).ToArray())
            {
                HatchPattern = "SOLID"
            };
        }                 
     
        private static Point3d ConvertToTeighaPoint3d(Point3D p)
        {
            return new Point3d(p.X, p.Y, p.Z);
        } 

        /// <summary>
        /// The type checks run in order and the first match wins. A null element fails every check
        /// and reaches the exception.
        /// </summary>
        public static CadGraphicObject ToCadObject(this GraphicElement element)
        {
            var line = element as Line;
            if (line != null)
            {
               return line.ToCadLine(); 
            }
            var connection = element as Connection;
            if (connection != null)
            {
                return connection.ToCadCirc();
            }
            var circle = element as Circle;
            if (circle != null)
            {
                return circle.ToCadEllipse();
            }
            var rect = element as Rectangle;
            if (rect != null)
            {
                return rect.ToCadPolyLine();
            }
            var textBox = element as TextBox;
            if (textBox != null)
            {
               return textBox.ToCadAttribute();           
            }
            var arc = element as Arc;
            if (arc != null)
            {
               return arc.ToCadArc();
            }
            var solid = element as Solid;
            if (solid != null)
            {
                return solid.ToCadHatch();
            }
            throw new ArgumentException("Ungültiger Elementtyp in ToCadObject Methode!");
        }
        #endregion

    }
}
