/*
 * Resolves display text for an enum member from a resource key and an optional loader type.
 * GetName creates a new loader instance from the stored type on each call and asks it for the key
 * in the requested culture, then in English. It returns the raw key when there is no loader type
 * or neither lookup yields text. Exceptions from the lookup itself count as a miss.
 */
using System;
using System.Globalization;
using System.Threading;

namespace Talrovel.Material.Articles.Attributes
{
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

        public string GetName(CultureInfo cultureInfo = null)
        {
            string result = null;
            var loader = TryCreateResourceLoader();

            if (loader != null)
            {
                // A null culture becomes the current thread's UI culture inside the first lookup.
                // The English retry runs only when that lookup returns null.
                result = TryGetNameFromResources(cultureInfo, loader)
                         ?? TryGetNameFromResources(DefaultCultureInfo, loader);
            }

            return result ?? _resourceName;
        }

        private string TryGetNameFromResources(CultureInfo cultureInfo, IResourceLoader loader = null)
        {
            if (loader == null)
            {
                loader = TryCreateResourceLoader();
                if (loader == null)
                    return null;
            }

            if (cultureInfo == null)
                cultureInfo = Thread.CurrentThread.CurrentUICulture;

            string result = null;
            try
            {
                result = loader.GetStringResource(_resourceName, cultureInfo);
            }
            catch (Exception)
            { }

            return result;
        }

        /// <summary>
        /// Creation is outside any try block, so the type needs a parameterless constructor and
        /// must implement IResourceLoader, or GetName throws.
        /// </summary>
        private IResourceLoader TryCreateResourceLoader()
        {
            if (_resourceLoader != null)
                return (IResourceLoader)Activator.CreateInstance(_resourceLoader);
            return null;
        }
    }
}
