/*
 * Contract giving access to configuration data and to typed configuration sections, which can be
 * selected by an optional id.
 */
namespace Talrovel.Studio.Engine.Services.Configuration
{
    using System.Configuration;

    public interface IConfigurationDataRepository
    {
        ConfigurationData Data { get; }
        T GetObject<T>(string id = null) where T : StudioConfigurationSection, new();
    }
}
