namespace Talrovel.TelerikUtils.GridUtils
{
    /// <summary>
    /// The context menu of the data grids; the plug-ins set once where the grid configurations are kept:
    /// the folder shipped with the program and the user's own folder.
    /// </summary>
    public static class GridContextMenu
    {
        public static string DefaultConfigurationPath { get; set; }

        public static string UserConfigurationPath { get; set; }
    }
}
