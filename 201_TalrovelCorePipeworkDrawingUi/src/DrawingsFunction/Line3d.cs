/*
 * Immutable record of a straight 3D line segment: its start and end points, a CAD handle and a
 * layer name, all set once by the constructor.
 */
using Talrovel.Core.CadApi;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
  public class Line3d
  {
    public Point3d StartPoint { get; }
    public Point3d EndPoint { get; }
    public CadHandle Handle { get; }
    public string Layer { get; }

    public Line3d(Point3d startPoint, Point3d endPoint, CadHandle handle, string layer)
    {
      this.StartPoint = startPoint;
      this.EndPoint = endPoint;
      this.Handle = handle;
      this.Layer = layer;
    }
  }
}
