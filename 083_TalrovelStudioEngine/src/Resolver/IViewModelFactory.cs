namespace Talrovel.Studio.Engine.Resolver
{
    /// <summary>
    /// Factory for Resolving ViewModels from inside XAMLs instead of C#
    /// </summary>
    public interface IViewModelFactory
    {
        /// <summary>
        /// The result is typed as object.
        /// </summary>
        object TryResolveViewModel(object objekt);
    }
}
