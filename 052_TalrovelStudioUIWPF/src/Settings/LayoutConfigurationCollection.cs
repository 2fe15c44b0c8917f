/*
 * Configuration collection of named layouts. Each LayoutConfigurationElement is identified by its
 * Key, and the XML uses addElement, removeElement and clearElement tags.
 */
using Talrovel.Common.Services.Contracts.Configuration;
using System.Configuration;

namespace Talrovel.Studio.UI.WPF.Settings
{
    [ConfigurationCollection(typeof(LayoutConfigurationElement),
        CollectionType = ConfigurationElementCollectionType.AddRemoveClearMap,
        AddItemName = "addElement", ClearItemsName = "clearElement", RemoveItemName = "removeElement")]
    internal class LayoutConfigurationCollection : ConfigurationElementCollection<LayoutConfigurationElement>
    {
        protected override object GetElementKey(ConfigurationElement element)
        {
            // The cast throws if an element of another type is passed.
            return ((LayoutConfigurationElement)element).Key;
        }
    }
}
