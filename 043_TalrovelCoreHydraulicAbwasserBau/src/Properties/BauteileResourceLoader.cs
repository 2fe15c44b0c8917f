using System.Globalization;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties
{
    /// <summary>
    /// Gives the attribute utilities access to this assembly's localized strings; the members name
    /// the resource keys of the enum descriptions.
    /// </summary>
    internal class BauteileResourceLoader : IResourceLoader
    {
        internal static string AbflussBerechnungsTyp_Normal => Resources.AbflussBerechnungsTyp_Normal;
        internal static string AbflussBerechnungsTyp_Ignorieren => Resources.AbflussBerechnungsTyp_Ignorieren;
        internal static string AbflussBerechnungsTyp_Dauereinleitung => Resources.AbflussBerechnungsTyp_Dauereinleitung;
        internal static string FlanschDichtung_EPDM => Resources.FlanschDichtung_EPDM;
        internal static string FlanschDichtung_NBR => Resources.FlanschDichtung_NBR;
        internal static string FlanschDichtung_PVC => Resources.FlanschDichtung_PVC;

        public string GetStringResource(string resourceName, CultureInfo cultureInfo)
        {
            // Returns null when the resource name is unknown.
            return Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }
}
