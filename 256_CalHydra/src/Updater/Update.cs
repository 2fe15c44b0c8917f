using TalrovelUpdater2;

namespace CalHydra.Updater
{
    /// <summary>
    /// Asks the updater for a newer CalHydra; the automatic check at start is silent.
    /// </summary>
    public class Update
    {
        public bool CheckForUpdates(bool silent) => UpdateManager.CheckForUpdate(silent, typeof(Update).Assembly.Location);
    }
}
