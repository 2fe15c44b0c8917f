/*
 * Working-model component with a position, holding the connection array passed in. With no
 * connections given it holds an empty array.
 */
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel;

public class ComponentEntity: Entity
{
    public Point3d Position { get; set; }

    public ComponentEntity(string handle, string layerId, Point3d position, params Connection[] connections) : base(handle, layerId)
    {
        Position = position;
        Connections = connections;
    }
}
