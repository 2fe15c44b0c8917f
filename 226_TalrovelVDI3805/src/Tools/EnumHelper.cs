/*
 * Turns enum values into display text through resource lookups declared on each enum member.
 * GetDisplayValue finds the member's EnumDescriptionAttribute. Its GetName creates the declared
 * IResourceLoader type and asks it for the resource name in the requested culture, then in
 * English. If there is no loader, or both lookups give nothing, the resource name itself is
 * returned.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;

namespace Talrovel.VDI3805.Tools
{
    public class EnumDescriptionAttribute : Attribute
    {
        private readonly string _resourceName;
        private readonly Type _resourceLoader;

        /// <summary>
        /// Created lazily on first use and shared by every attribute instance as the English
        /// fallback culture.
        /// </summary>
        private static CultureInfo _defaultCultureInfo;

        private static CultureInfo DefaultCultureInfo
        {
            get { return _defaultCultureInfo ?? (_defaultCultureInfo = new CultureInfo("en")); }
        }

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
                result = TryGetNameFromResources(cultureInfo, loader) ?? TryGetNameFromResources(DefaultCultureInfo, loader);
            }

            if (result == null)
            {
                result = _resourceName;
            }

            return result;
        }

        /// <summary>
        /// Returns null instead of throwing when there is no loader type or the loader fails; a
        /// null culture means the calling thread's current UI culture.
        /// </summary>
        internal string TryGetNameFromResources(CultureInfo cultureInfo, IResourceLoader loader = null)
        {
            if (loader == null)
            {
                loader = TryCreateResourceLoader();
                if (loader == null)
                {
                    return null;
                }
            }

            if (cultureInfo == null)
            {
                cultureInfo = Thread.CurrentThread.CurrentUICulture;
            }

            string result = null;

            try
            {
                result = loader.GetStringResource(_resourceName, cultureInfo);
            }
            catch (Exception)
            {
            }

            return result;
        }

        private IResourceLoader TryCreateResourceLoader()
        {
            if (_resourceLoader != null)
            {
                // A new loader is created on every call, so the type needs a parameterless
                // constructor and must implement IResourceLoader, or the cast throws.
                return (IResourceLoader)Activator.CreateInstance(_resourceLoader);
            }

            return null;
        }
    }

    public static class EnumHelper
    {
        public static string GetDisplayValue(Enum value, CultureInfo cultureInfo = null)
        {
            // Undefined values, such as a combined flags value or a cast number like 5, have no
            // field of that name, so GetField yields null and an empty string is returned; a
            // defined member without the attribute falls back to its plain ToString.
            var fieldInfo = value.GetType().GetField(value.ToString());

            var attribs = (EnumDescriptionAttribute[])fieldInfo?.GetCustomAttributes(typeof(EnumDescriptionAttribute), false);

            if (attribs == null)
            {
                return string.Empty;
            }

            return attribs.Length > 0 ? attribs[0].GetName(cultureInfo) : value.ToString();
        }
    }
}
