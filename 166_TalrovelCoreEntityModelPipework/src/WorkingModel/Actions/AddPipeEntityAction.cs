/*
 * Carries the endpoints, layer and optional medium of a new pipe segment. The base handle is empty
 * because no drawing object exists for it yet.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;

public class AddPipeEntityAction : EntityAction
{
    public Point3d StartPoint { get; }
    public Point3d EndPoint { get; }
    public string LayerId { get; }
    public Medium? Medium { get; }

    public AddPipeEntityAction(Point3d startPoint, Point3d endPoint, string layerId, Medium? medium = null) : base("")
    {
        StartPoint = startPoint;
        EndPoint = endPoint;
        LayerId = layerId;
        Medium = medium;
    }
}
