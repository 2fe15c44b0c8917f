using System.Globalization;
using System.Resources;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Properties
{
    /// <summary>
    /// The texts of Resources.resx (progress steps of the circulation design), by key.
    /// </summary>
    internal static class Resources
    {
        internal static ResourceManager ResourceManager { get; } =
            new ResourceManager("Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string RegulierVentilAuswahlRegel_Ventilauswahl_und_Einstellwertberechnung => ResourceManager.GetString("RegulierVentilAuswahlRegel_Ventilauswahl_und_Einstellwertberechnung", Culture);
    }
}
