/*
 * Declares a contract for building a symbol from a component name, lines, rectangles, circles,
 * arcs, filled solids and named connection points, all placed with 3D points.
 */
using System.Windows.Media.Media3D;

namespace Talrovel.Core.Upw.Ui.CadView.SymbolDefinition
{
    public interface IUpwSymbolDefinition
    {
        string ComponentId { get;  }
        void SetComponentName(string name);
        void AddLine(Point3D startpoint, Point3D endPoint);
        void AddRectangle(Point3D insertionPoint, double width, double heigth);
        /// <summary>
        /// A circle takes a width and height here, while an arc takes a radius.
        /// </summary>
        void AddCircle(Point3D insertionPoint, double width, double heigth);
        void AddArc(Point3D insertionPoint, double radius, double startAngle, double endAngle);
        void AddSolid(Point3D[] points);
        void AddConnection(string id, Point3D point);
    }
}
