/*
 * Resolves a view model registered under the runtime type name of an object, sets that object as
 * its model and returns it, or returns null for null or unregistered objects.
 */
using Microsoft.Practices.Unity;

namespace Talrovel.Common.ViewModels
{
    public class ViewModelFactory : IViewModelFactory
    {
        public IUnityContainer Container { get; }

        public ViewModelFactory(IUnityContainer unityContainer)
        {
            Container = unityContainer;
        }

        public object TryResolveViewModel(object objekt)
        {
            // Matching uses the exact runtime type, so a subclass of a registered model type is
            // not found.
            if (objekt != null && Container.IsRegistered<ViewModelWithModel>(objekt.GetType().Name))
            {
                var model = Container.Resolve<ViewModelWithModel>(objekt.GetType().Name);
                model.Model = objekt;
                return model;
            }
            return null;
        }
    }
}
