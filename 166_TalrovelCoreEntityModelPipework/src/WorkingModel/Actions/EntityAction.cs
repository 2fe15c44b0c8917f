namespace Talrovel.Core.EntityModel.Pipework.WorkingModel.Actions;

/// <summary>
/// Base of all model edits; Handle names the existing drawing object the action refers to.
/// </summary>
public class EntityAction
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EntityAction"/> class.
    /// </summary>
    /// <param name="handle">The handle of the entity this action is applying to.</param>
    public EntityAction(string handle)
    {
        Handle = handle;
    }

    public string Handle { get; }
}
