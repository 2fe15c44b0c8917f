using System;
using System.Globalization;
using System.Threading;

namespace Talrovel.Common.Utilities.Attributes
{
    /// <summary>
    /// Names the resource key and the loader type that give an enum member its display text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        private readonly string _resourceName;
        private readonly Type _resourceLoader;

        private static CultureInfo _defaultCultureInfo;

        private static CultureInfo DefaultCultureInfo => _defaultCultureInfo ?? (_defaultCultureInfo = new CultureInfo("en"));

        public EnumDescriptionAttribute(string resourceName, Type resourceLoader)
        {
            _resourceName = resourceName;
            _resourceLoader = resourceLoader;
        }

        /// <summary>
        /// The text for the culture (null: the current UI culture), else the English one, else the resource name.
        /// </summary>
        public string GetName(CultureInfo cultureInfo = null)
        {
            string result = null;
            var loader = TryCreateResourceLoader();

            if (loader != null)
            {
                result = TryGetNameFromResources(cultureInfo, loader)
                         ?? TryGetNameFromResources(DefaultCultureInfo, loader);
            }

            return result ?? _resourceName;
        }

        private string TryGetNameFromResources(CultureInfo cultureInfo, IResourceLoader loader)
        {
            if (cultureInfo == null)
                cultureInfo = Thread.CurrentThread.CurrentUICulture;

            try
            {
                return loader.GetStringResource(_resourceName, cultureInfo);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private IResourceLoader TryCreateResourceLoader()
        {
            return _resourceLoader != null ? (IResourceLoader)Activator.CreateInstance(_resourceLoader) : null;
        }
    }
}
