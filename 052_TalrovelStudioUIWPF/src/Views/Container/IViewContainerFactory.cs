namespace Talrovel.Studio.UI.WPF.Views.Container
{
    /// <summary>
    /// This interface declares methods of a view container factory.
    /// </summary>
    public interface IViewContainerFactory
    {
        /// <summary>
        /// Creates the view container for the given view.
        /// </summary>
        /// <param name="view">The view which to use within the container.</param>
        /// <returns>An instance implementing <see cref="IViewContainer"/>.</returns>
        IViewContainer CreateViewContainer(BaseView view);
    }
}
