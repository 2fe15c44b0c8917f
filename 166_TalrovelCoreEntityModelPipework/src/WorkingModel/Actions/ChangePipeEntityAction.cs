/*
 * Requests new start and end points for the line that the handle identifies.
 */
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;

public class ChangePipeEntityAction : EntityAction
{
    public Point3d StartPoint { get; }
    public Point3d EndPoint { get; }

    public ChangePipeEntityAction(string handle, Point3d startPoint, Point3d endPoint) : base(handle)
    {
        StartPoint = startPoint;
        EndPoint = endPoint;
    }
}
