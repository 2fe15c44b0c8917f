namespace Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;

/// <summary>
/// Erases the drawing object with the given handle.
/// </summary>
public class DeleteEntityAction : EntityAction
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteEntityAction"/> class.
    /// </summary>
    /// <param name="handle">The id of the entity this action is applying to.</param>
    public DeleteEntityAction(string handle) : base(handle)
    { }
}
