namespace CalHydra.Properties
{
    internal static class CalHydraApplicationSettings
    {
        /// <summary>
        /// After an update the user settings start empty: the first start of a new version takes over
        /// those of the version before.
        /// </summary>
        public static void CheckForResetSettings()
        {
            if (Settings.Default.UpgradeRequired)
            {
                Settings.Default.Upgrade();
                Settings.Default.UpgradeRequired = false;
                Settings.Default.Save();
            }
        }
    }
}
