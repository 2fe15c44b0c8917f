// Stand-in for the suite's updater TalrovelUpdater2 (it asks the maker's update server, which
// can't be had here). With no update server there is never an update to offer, so a check ends
// without finding one; callers that start it need nothing more.
namespace TalrovelUpdater2
{
    public static class UpdateManager
    {
        /// <summary>
        /// Looks for an update of the program at exePath (null: the running program); silent
        /// checks show no message. True when an update was found and is to be installed.
        /// </summary>
        public static bool CheckForUpdate(bool silent, string exePath)
        {
            return false;
        }

        /// <summary>
        /// The version the update server offers, or null when there is none.
        /// </summary>
        public static System.Version GetUpdateVersion()
        {
            return null;
        }
    }
}
