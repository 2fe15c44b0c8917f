/*
 * Configuration entry pairing a layout name, stored in the key attribute, with its serialized
 * layout, stored in the layout attribute. Both attributes are required when the section is read.
 */
using System.Configuration;

namespace Talrovel.Studio.UI.WPF.Settings
{
    internal class LayoutConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Allows an element to be created empty and filled from its stored attributes afterwards.
        /// </summary>
        public LayoutConfigurationElement()
        {}
        public LayoutConfigurationElement(string key, string layout)
        {
            this.Key = key;
            this.Layout = layout;
        }

        [ConfigurationProperty("key", IsRequired = true)]
        public string Key
        {
            get
            {
                return (string)this["key"];
            }
            set
            {
                this["key"] = value;
            }
        }

        [ConfigurationProperty("layout", IsRequired = true)]
        public string Layout
        {
            get
            {
                return (string)this["layout"];
            }
            set
            {
                this["layout"] = value;
            }
        }
    }
}
