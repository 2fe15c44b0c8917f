namespace Talrovel.Common.ViewModels
{
    /// <summary>
    /// A view model that is told when a tool view starts and stops showing it.
    /// </summary>
    public interface IViewModelActivationHandler
    {
        void OnActivateViewModel();

        void OnDeactivateViewModel();
    }
}
