using System.Globalization;
using System.Resources;

namespace CalHydraConnect.Ui.Properties
{
    /// <summary>
    /// Access to the texts of Resources.resx.
    /// </summary>
    public class Resources
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager => _resourceManager ??= new ResourceManager("CalHydraConnect.Ui.Properties.Resources", typeof(Resources).Assembly);

        public static CultureInfo Culture { get; set; }

        public static string BuildingInfoString => ResourceManager.GetString(nameof(BuildingInfoString), Culture);

        public static string FloorInfoString => ResourceManager.GetString(nameof(FloorInfoString), Culture);

        public static string RoomInfoString => ResourceManager.GetString(nameof(RoomInfoString), Culture);
    }
}
