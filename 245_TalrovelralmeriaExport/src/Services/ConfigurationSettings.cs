/*
 * The address of the ralmeria backend that the services of this assembly call; the host program
 * sets it once at start (the Revit panel from its setting RalmeriaBackendUrl).
 */
namespace Talrovel.ralmeria.Export.Services
{
    public static class ConfigurationSettings
    {
        public static string BackEndUrl { get; set; }
    }
}
