/*
 * Extension helpers for working-model entities. IsVerticalPipe projects both pipe endpoints onto Z
 * = 0 and tests whether they coincide. For example, (1,2,0) to (1,2,3) counts as vertical.
 * TryGetConnectionPoint returns the position of the entity's first connection linked to the other
 * entity.
 */
using System.Linq;
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel.Extensions;

public static class Extensions
{
    public static bool IsVerticalPipe(this PipeEntity pipeEntity)
    {
        var startPointInPlane = new Teigha.Geometry.Point3d(pipeEntity.StartPoint.X, pipeEntity.StartPoint.Y, 0);
        var endPointInPlane = new Teigha.Geometry.Point3d(pipeEntity.EndPoint.X, pipeEntity.EndPoint.Y, 0);
        var isVerticalPipe = startPointInPlane.IsEqual(endPointInPlane);
        return isVerticalPipe;
    }

    public static Teigha.Geometry.Point3d? TryGetConnectionPoint(this Entity entity, Entity otherEntity)
    {
        var connectionPoint = default(Teigha.Geometry.Point3d?);

        // Connections must be non-null. Unlinked connections, whose ConnectedEntities is null, are
        // skipped.
        foreach (var connection in entity.Connections)
        {
            // Contains uses Entity equality, so any entity with the same handle matches.
            if (connection.ConnectedEntities != null && connection.ConnectedEntities.Contains(otherEntity))
            {
                connectionPoint = connection.Position;
                return connectionPoint;
            }
        }

        return null;
    }
}
