using System;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Persistence;

namespace Talrovel.Studio.Engine.Services.Persistence
{
    /// <summary>
    /// Dieses Repository speichert Presets(= Grundeinstellungen)  des Studio 
    /// im Ordner %ProgramData%\Talrovel\Talrovel Studio\Konfiguration.
    /// Alle anderen Voreinstellungen, sollten in appdata gespeichert werden.
    /// </summary>
    /// <typeparam name="TPreset"></typeparam>
    public class StudioPresetsRepository<TPreset> : PresetsRepository<TPreset>
    {
        /// <summary>
        /// Shared presets come from the config directory and user-specific ones from the user
        /// config directory.
        /// </summary>
        public StudioPresetsRepository(IApplicationFolders applicationFolders, string extension, string defaultFilenameWithoutPath, Func<TPreset> defaultsFactoryFunc) 
            : base(applicationFolders.ConfigDirectory, applicationFolders.UserConfigDirectory, extension, defaultFilenameWithoutPath, defaultsFactoryFunc)
        {
            
        }
    }
}
