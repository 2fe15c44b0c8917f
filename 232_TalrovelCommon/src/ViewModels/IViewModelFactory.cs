/*
 * Contract for turning an arbitrary object into a view model, or null.
 */
namespace Talrovel.Common.ViewModels
{
    public interface IViewModelFactory
    {
        object TryResolveViewModel(object objekt);
    }
}
