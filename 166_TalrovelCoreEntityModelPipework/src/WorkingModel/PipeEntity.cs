/*
 * Pipe segment whose two connections are created from its endpoints: Id 1 at the start and Id 2 at
 * the end, both on the pipe's layer.
 */
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel;

public class PipeEntity: Entity
{
    public Point3d StartPoint { get; set; }
    public Point3d EndPoint { get; set; }

    public PipeEntity(string handle, string layerId, Point3d startPoint, Point3d endPoint) : base(handle, layerId)
    {
        StartPoint = startPoint;
        EndPoint = endPoint;
        // LayerId is already set by the base constructor when CreateConnection reads it. Changing
        // the start or end point later does not move these connections.
        Connections = new[] { CreateConnection(startPoint, 1), CreateConnection(endPoint, 2) };
    }

    private Connection CreateConnection(Point3d position, byte id)
    {
        return new Connection
        {
            Position = position,
            Id = id,
            LayerId = LayerId,
            ConnectedEntities = null
        };
    }
}
