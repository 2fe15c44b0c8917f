namespace Talrovel.Api.CalHydra.VersionSelector
{
    /// <summary>
    /// Service-Klasse zum Starten des VersionsSelektor-Dialogs.
    /// </summary>
    public static class VersionSelectorService
    {
        /// <summary>
        /// Zeigt den VersionsSelektor-Dialog an (nach drücken des Buttons "Start" oder "Verwerfen").
        /// Im Falle "Start" kann die ausgewählte Version als Ausgabeparameter entnommen werden.
        /// </summary>
        /// <param name="versions">das Array mit zu wählenden Versionen</param>
        /// <param name="selectedCalHydraVersion">Ausgabeparameter mit der Version, die im Dialog ausgewählt wurde</param>
        /// <returns>Ein true, wenn "Start" verwendet wurde, ansonsten false</returns>
        public static bool ShowDialog(CalHydraVersion[] versions, out CalHydraVersion selectedCalHydraVersion)
        {
            selectedCalHydraVersion = null;
            var dialog = new VersionDialog(versions);
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                selectedCalHydraVersion = dialog.SelectedCalHydraVersion;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
