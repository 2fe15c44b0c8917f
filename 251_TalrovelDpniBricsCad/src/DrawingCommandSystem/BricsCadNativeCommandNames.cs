namespace Talrovel.Dpni.BricsCad.DrawingCommandSystem
{
    /// <summary>
    /// Contains the names of bricscad native commands
    /// </summary>
    public static class BricsCadNativeCommandNames
    {
        public static string Xattach = "_xattach";
        public static string Imageattach = "_imageattach";
    }
}
