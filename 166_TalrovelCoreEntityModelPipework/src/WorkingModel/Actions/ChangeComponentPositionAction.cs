/*
 * Requests moving the block reference named by the handle to Position.
 */
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;

public class ChangeComponentPositionAction : EntityAction
{
    public Point3d Position { get; }

    public ChangeComponentPositionAction(string handle, Point3d position) : base(handle)
    {
        Position = position;
    }
}
