/*
 * Stores and restores window positions keyed by a window ID, and sets the startup location
 * depending on whether the window is a modal dialog.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Ui.Wpf.Dialogs;
using System.Configuration;
using System.Windows;

namespace Talrovel.Studio.UI.WPF.Settings
{
    [ConfigurationCollection(typeof(WindowLocationConfigurationElement), CollectionType = ConfigurationElementCollectionType.AddRemoveClearMap,
       AddItemName = "addElement", ClearItemsName = "clearElement", RemoveItemName = "removeElement")]
    internal class WindowLocationConfigurationCollection : ConfigurationElementCollection<WindowLocationConfigurationElement>
    {
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((WindowLocationConfigurationElement)element).WindowID;
        }

        /// <summary>
        /// Nothing happens for an empty ID or for an ID without a stored entry. Windows that are
        /// not a TalrovelDialog yield a null modal flag and are treated like non-modal ones.
        /// </summary>
        public void ConfigureLocation(Window window, string windowId)
        {
            if (!string.IsNullOrEmpty(windowId))
            {
                var element = this[windowId];
                var ismodal = (window as TalrovelDialog)?.IsModalDialog;
                if ((element != null) && (!ismodal.HasValue || (ismodal.HasValue && (ismodal.Value == false))))
                {
                    // Manual startup makes WPF use the restored Top and Left.
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    element.Configure(window);
                }
                if ((element != null) && (ismodal.HasValue && (ismodal.Value == true)))
                {
                    // With CenterOwner, WPF places the dialog over its owner when it is shown. For
                    // modal dialogs the stored size and maximized state therefore apply, but the
                    // stored position is overridden.
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    element.Configure(window);
                }
            }
        }

        public void StoreLocation(Window window, string windowId)
        {
            if (!string.IsNullOrEmpty(windowId))
            {
                var element = this[windowId];
                // The first store for an ID creates its entry, and later stores overwrite that
                // entry.
                if (element == null)
                {
                    element = new WindowLocationConfigurationElement
                    {
                        WindowID = windowId
                    };
                    Add(element);
                }
                element.StoreLocation(window);
            }
        }
    }
}
