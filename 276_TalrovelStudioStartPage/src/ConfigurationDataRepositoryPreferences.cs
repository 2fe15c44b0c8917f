/*
 * Reads the engine settings object from the configuration data repository once, during
 * construction, and keeps it in a private read-only field.
 */
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Settings;

namespace Talrovel.Studio.StartPage
{
    public class ConfigurationDataRepositoryPreferences
    {
        #region fields

        private readonly EngineSettings _engineSettings;

        #endregion

        #region constructors

        public ConfigurationDataRepositoryPreferences(IConfigurationDataRepository configurationDataRepository)
        {
            this._engineSettings = configurationDataRepository.GetObject<EngineSettings>();
        }

        #endregion
    }
}
