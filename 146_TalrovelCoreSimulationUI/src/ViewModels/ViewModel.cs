using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Simulation.UI.ViewModels
{
    /// <summary>
    /// Base of the simulation view models.
    /// </summary>
    public class ViewModel : ViewModelBase
    {
        /// <summary>
        /// Tells the bindings that every property may have changed (an empty property name).
        /// </summary>
        protected void OnAllPropertiesChanged()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
