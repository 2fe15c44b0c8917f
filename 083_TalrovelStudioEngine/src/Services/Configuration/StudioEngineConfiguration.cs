using System;
using System.Configuration;

namespace Talrovel.Studio.Engine.Services.Configuration
{
    /// <summary>
    /// The user's settings of the studio engine, kept by .NET's user settings: the folder new
    /// projects go to, and when the user accepted the terms of use (null until then).
    /// </summary>
    public sealed class StudioEngineConfiguration : ApplicationSettingsBase
    {
        public static StudioEngineConfiguration Default { get; } = (StudioEngineConfiguration)Synchronized(new StudioEngineConfiguration());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProjectDirectory
        {
            get { return (string)this[nameof(ProjectDirectory)]; }
            set { this[nameof(ProjectDirectory)] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public DateTime? TimeStampOfAcceptance
        {
            get { return (DateTime?)this[nameof(TimeStampOfAcceptance)]; }
            set { this[nameof(TimeStampOfAcceptance)] = value; }
        }
    }
}
