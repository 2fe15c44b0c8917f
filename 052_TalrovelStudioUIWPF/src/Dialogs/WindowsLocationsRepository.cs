/*
 * Binds to the default UI configuration section on the first ConfigureLocation call and delegates
 * loading and storing window placement to its WindowsLocations; a StoreLocation call made before
 * any ConfigureLocation does nothing.
 */
using System.Windows;
using Talrovel.Studio.UI.WPF.Settings;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Dialogs
{
    internal class WindowsLocationsRepository : IWindowsLocationsRepository
    {
        private UIConfigurationSection _configurationSection;

        public void ConfigureLocation(Window window, string windowId)
        {
            if (null == _configurationSection)
            {
                _configurationSection = UIConfigurationSection.DefaultSection;
            }

            _configurationSection.WindowsLocations.ConfigureLocation(window, windowId);
        }

        public void StoreLocation(Window window, string windowId)
        {
            _configurationSection?.WindowsLocations.StoreLocation(window, windowId);
        }
    }
}
