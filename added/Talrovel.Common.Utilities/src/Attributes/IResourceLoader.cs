using System.Globalization;

namespace Talrovel.Common.Utilities.Attributes
{
    /// <summary>
    /// Looks up a localized text by its resource name. Implementations need a public parameterless
    /// constructor: EnumDescriptionAttribute creates them by reflection.
    /// </summary>
    public interface IResourceLoader
    {
        string GetStringResource(string resourceName, CultureInfo cultureInfo);
    }
}
