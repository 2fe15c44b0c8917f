using System.IO;
using Talrovel.Common.Services.Contracts.Configuration;

namespace Talrovel.Studio.Engine.Services
{
    /// <summary>
    /// The user's settings: one section per settings class (or per id), kept in "user.config" in the user
    /// configuration folder.
    /// </summary>
    public class ConfigurationDataRepository : IConfigurationDataRepository
    {
        public const string FileName = "user.config";

        public ConfigurationDataRepository(string userConfigDirectory)
        {
            Data = new ConfigurationData(Path.Combine(userConfigDirectory, FileName));
        }

        public ConfigurationData Data { get; }

        public T GetObject<T>(string id = null) where T : ExtendedConfigurationSection, new()
        {
            return Data.GetSection<T>(id ?? typeof(T).Name);
        }

        public void Save()
        {
            Data.Save();
        }
    }
}
