using System.Globalization;
using System.Resources;

namespace CallHydraConnect.UpwConverter.Properties
{
    /// <summary>
    /// Access to the texts of Resources.resx.
    /// </summary>
    public class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager => _resourceManager ??= new ResourceManager("CallHydraConnect.UpwConverter.Properties.Resources", typeof(Resources).Assembly);

        public static CultureInfo Culture { get; set; }

        public static string Fehler_beimLadenVonKomponentenMapping => ResourceManager.GetString(nameof(Fehler_beimLadenVonKomponentenMapping), Culture);

        public static string Fehler_beimSpeichernVonKomponentenMapping => ResourceManager.GetString(nameof(Fehler_beimSpeichernVonKomponentenMapping), Culture);
    }
}
