/*
 * The user settings of CalHydra, stored by the .NET settings provider in the user's configuration.
 */
using System;
using System.Configuration;

namespace CalHydra.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public double ApplicationScaling
        {
            get => (double)this[nameof(ApplicationScaling)];
            set => this[nameof(ApplicationScaling)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool AcceptanceWizardFirstRun
        {
            get => (bool)this[nameof(AcceptanceWizardFirstRun)];
            set => this[nameof(AcceptanceWizardFirstRun)] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01T00:00:00")]
        public DateTime TimeStampOfAcceptance
        {
            get => (DateTime)this[nameof(TimeStampOfAcceptance)];
            set => this[nameof(TimeStampOfAcceptance)] = value;
        }

        /// <summary>Set when the settings of an earlier version have been taken over.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get => (bool)this[nameof(UpgradeRequired)];
            set => this[nameof(UpgradeRequired)] = value;
        }
    }
}
