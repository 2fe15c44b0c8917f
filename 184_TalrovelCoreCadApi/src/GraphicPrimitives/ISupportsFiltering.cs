namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Marks the graphic object types that CadFilter.AddObjectTypeFilter and the repositories' typed queries accept.
    /// </summary>
    public interface ISupportsFiltering
    {
    }
}
